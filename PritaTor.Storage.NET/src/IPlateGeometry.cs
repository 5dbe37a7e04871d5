/*
 * Wraps a native plate geometry as an IGeometry and reads its length, width, thickness and top
 * surface through native calls on swigCPtr. Each read rethrows a pending native error after the
 * call. GetTopSurface returns a new owning IPlaneSurface, or null for a zero pointer.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IPlateGeometry : IGeometry {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal IPlateGeometry(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IPlateGeometry_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPlateGeometry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPlateGeometry() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IPlateGeometry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Length, width and thickness are each read from native on every call, with nothing cached.
  /// </summary>
  public virtual double GetLength() {
    double ret = StorageSWIGPINVOKE.IPlateGeometry_GetLength(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetWidth() {
    double ret = StorageSWIGPINVOKE.IPlateGeometry_GetWidth(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetThickness() {
    double ret = StorageSWIGPINVOKE.IPlateGeometry_GetThickness(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IPlaneSurface GetTopSurface() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPlateGeometry_GetTopSurface(swigCPtr);
    // Passing true makes the new IPlaneSurface own its derived pointer as well as its upcast one,
    // so disposing it releases both.
    IPlaneSurface ret = (cPtr == IntPtr.Zero) ? null : new IPlaneSurface(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
