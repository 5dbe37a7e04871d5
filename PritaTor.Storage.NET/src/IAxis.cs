/*
 * Wraps a native axis with get/set pairs for origin, length, resolution and unit, plus an attached
 * encoder. Setters forward the value to StorageSWIGPINVOKE and return nothing, so a rejected value
 * shows up only as an exception rethrown from the pending-exception check. Instances are built
 * only by internal code that holds a native pointer, and the ownership flag decides whether
 * Dispose releases that pointer.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IAxis : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the garbage collector keeps the wrapper
  /// alive until a platform call using it has returned.
  /// </summary>
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAxis(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAxis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAxis() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock makes Dispose and the finalizer, which calls it, run one at a time. The ownership
    // flag is cleared before the delete call and the handle is zeroed afterwards, so a second call
    // finds a zero handle and does nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAxis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual double GetOrigin() {
    double ret = StorageSWIGPINVOKE.IAxis_GetOrigin(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetOrigin(double origin) {
    StorageSWIGPINVOKE.IAxis_SetOrigin(swigCPtr, origin);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetLength() {
    double ret = StorageSWIGPINVOKE.IAxis_GetLength(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetLength(double length) {
    StorageSWIGPINVOKE.IAxis_SetLength(swigCPtr, length);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetResolution() {
    double ret = StorageSWIGPINVOKE.IAxis_GetResolution(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetResolution(double resolution) {
    StorageSWIGPINVOKE.IAxis_SetResolution(swigCPtr, resolution);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetUnit() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IAxis_GetUnit(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetUnit(string unit) {
    StorageSWIGPINVOKE.IAxis_SetUnit(swigCPtr, unit);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null encoder is sent as a zero pointer via getCPtr. The encoder wrapper's own ownership flag
  /// is left unchanged.
  /// </summary>
  public virtual void SetEncoder(IEncoderSensor encoder) {
    StorageSWIGPINVOKE.IAxis_SetEncoder(swigCPtr, IEncoderSensor.getCPtr(encoder));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IEncoderSensor GetEncoder() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAxis_GetEncoder(swigCPtr);
    // Each call makes a new owning wrapper around whatever pointer comes back, and each such
    // wrapper passes that pointer to its delete call on disposal.
    IEncoderSensor ret = (cPtr == IntPtr.Zero) ? null : new IEncoderSensor(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
