/*
 * Wraps a native patch object behind a handle and forwards each query to the StorageSWIGPINVOKE
 * entry points. Every call passes swigCPtr, then checks SWIGPendingException so that a native
 * error rises as a managed exception. The scan and index axes come back as owning wrappers. The
 * surface is dispatched by its native type to a non-owning subclass wrapper. Dispose and the
 * finalizer release the native patch only when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

public class IPatch : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper from being collected
  /// while a native call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native patch; false means the native object is never deleted
  /// from here.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IPatch(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPatch() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // Cleared before the delete, so a repeated Dispose, serialized by the lock, cannot
          // delete the same pointer twice.
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IPatch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IAxis GetScanAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPatch_GetScanAxis__SWIG_0(swigCPtr);
    // A zero pointer means there is no scan axis and yields null; otherwise the new wrapper is
    // marked as owner.
    IAxis ret = (cPtr == IntPtr.Zero) ? null : new IAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAxis GetIndexAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPatch_GetIndexAxis__SWIG_0(swigCPtr);
    IAxis ret = (cPtr == IntPtr.Zero) ? null : new IAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IMappingUV GetSurface() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPatch_GetSurface(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if(cPtr == IntPtr.Zero)
      return null;
    // The type query needs only the raw pointer, so it uses a HandleRef with no wrapper. The
    // result picks the subclass, and any type other than plane or cylinder throws
    // InvalidCastException.
    switch( (SurfaceType)StorageSWIGPINVOKE.GetSurfaceType(new HandleRef(null, cPtr)) )
    {
      case SurfaceType.plane: //base address is the same for both derived classes
        // Created with false as the ownership argument, unlike the axis getters, which pass true.
        return new IPlaneSurface(cPtr, false);
      case SurfaceType.cylinder: //base address is the same for both derived classes
        return new ICylinderSurface(cPtr, false);
      default: throw new System.InvalidCastException();
    }
  }

}
}
