/*
 * Wraps a native pulse-echo inspection method object so .NET code can read and replace its
 * conventional probe and its 2D probe position. The wrapper keeps two handles to the same native
 * object. The base class receives an upcast pointer with ownership set to true. This class keeps
 * the raw pointer and owns it only when cMemoryOwn says so. Each accessor calls into
 * StorageSWIGPINVOKE and then rethrows any exception that native code left pending.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IInspectionMethodPulseEcho : IInspectionMethodConventional {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base constructor runs before the body, so the upcast pointer is registered before swigCPtr
  /// is set.
  /// </summary>
  internal IInspectionMethodPulseEcho(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IInspectionMethodPulseEcho_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IInspectionMethodPulseEcho obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInspectionMethodPulseEcho() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle marks a wrapper that is already disposed, so a second call deletes nothing,
      // including the finalizer after an explicit Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IInspectionMethodPulseEcho(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual IProbeConventional GetProbe() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodPulseEcho_GetProbe(swigCPtr);
    // A zero native pointer becomes null; any other pointer gets a new wrapper that owns it and
    // deletes it when disposed.
    IProbeConventional ret = (cPtr == IntPtr.Zero) ? null : new IProbeConventional(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetProbe(IProbeConventional probeConventional) {
    StorageSWIGPINVOKE.IInspectionMethodPulseEcho_SetProbe(swigCPtr, IProbeConventional.getCPtr(probeConventional));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ITransformation2D GetProbePosition() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodPulseEcho_GetProbePosition(swigCPtr);
    ITransformation2D ret = (cPtr == IntPtr.Zero) ? null : new ITransformation2D(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetProbePosition(ITransformation2D probePosition) {
    StorageSWIGPINVOKE.IInspectionMethodPulseEcho_SetProbePosition(swigCPtr, ITransformation2D.getCPtr(probePosition));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
