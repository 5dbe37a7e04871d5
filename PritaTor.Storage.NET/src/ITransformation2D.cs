/*
 * Wraps a native 2D transformation holding an X offset, a Y offset and an angle, each read or
 * written through its own StorageSWIGPINVOKE call. After every call, a pending native exception is
 * rethrown as a managed exception. This is a root wrapper: it holds one native pointer, and
 * Dispose deletes it only if the wrapper was built with ownership.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITransformation2D : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// Internal only; the caller decides through cMemoryOwn whether this wrapper deletes the native
  /// object.
  /// </summary>
  internal ITransformation2D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITransformation2D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITransformation2D() {
    Dispose();
  }

  /// <summary>
  /// Virtual so derived wrappers can release their own pointer first and then call this one; a
  /// second call finds a zero handle and only suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ITransformation2D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual double GetX() {
    double ret = StorageSWIGPINVOKE.ITransformation2D_GetX(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetX(double x) {
    StorageSWIGPINVOKE.ITransformation2D_SetX(swigCPtr, x);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetY() {
    double ret = StorageSWIGPINVOKE.ITransformation2D_GetY(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetY(double y) {
    StorageSWIGPINVOKE.ITransformation2D_SetY(swigCPtr, y);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetAngle() {
    double ret = StorageSWIGPINVOKE.ITransformation2D_GetAngle(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The angle is passed on as given, with no conversion or normalisation here.
  /// </summary>
  public virtual void SetAngle(double angle) {
    StorageSWIGPINVOKE.ITransformation2D_SetAngle(swigCPtr, angle);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
