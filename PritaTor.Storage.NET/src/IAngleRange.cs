/*
 * Exposes the start, stop and step of a native angle range as doubles, each read and written on
 * its own. The wrapper passes values through exactly as given. The only error path here is the
 * pending-exception check after each call, which rethrows a native failure. Ownership of the
 * native object follows the constructor flag, and Dispose or the finalizer releases it.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IAngleRange : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAngleRange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAngleRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAngleRange() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking serialises an explicit Dispose against another Dispose on the same instance.
    // SuppressFinalize then stops the finalizer from running again after a manual dispose.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAngleRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public virtual double GetStart() {
    double ret = StorageSWIGPINVOKE.IAngleRange_GetStart(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetStop() {
    double ret = StorageSWIGPINVOKE.IAngleRange_GetStop(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetStep() {
    double ret = StorageSWIGPINVOKE.IAngleRange_GetStep(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three setters are independent, so no relation between start, stop and step is enforced in
  /// this class.
  /// </summary>
  public virtual void SetStart(double start) {
    StorageSWIGPINVOKE.IAngleRange_SetStart(swigCPtr, start);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetStop(double stop) {
    StorageSWIGPINVOKE.IAngleRange_SetStop(swigCPtr, stop);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetStep(double step) {
    StorageSWIGPINVOKE.IAngleRange_SetStep(swigCPtr, step);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
