/*
 * Wraps a pitch-catch inspection method, adding a pulsing probe and a receiving probe, each with
 * its own 2D position, to the conventional beam accessors. Each getter returns a new owning
 * wrapper or null. Each setter sends its argument through getCPtr, so null arrives as a zero
 * handle. The wrapper sits three levels deep: construction hands upcast pointers up through
 * IInspectionMethodConventional to IInspectionMethod, and Dispose releases pointers in the reverse
 * direction, this level first.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IInspectionMethodPitchCatch : IInspectionMethodConventional {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// cMemoryOwn covers only this level. IInspectionMethodConventional receives the upcast pointer
  /// as owned, and in turn hands its own upcast pointer to IInspectionMethod as owned.
  /// </summary>
  internal IInspectionMethodPitchCatch(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IInspectionMethodPitchCatch_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IInspectionMethodPitchCatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInspectionMethodPitchCatch() {
    Dispose();
  }

   /// <summary>
   /// Runs under lock(this), and the nested base.Dispose calls re-enter the same monitor on this
   /// thread. The ownership flag is cleared before the native delete, so a repeat call deletes
   /// nothing.
   /// </summary>
   public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IInspectionMethodPitchCatch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  

  /// <summary>
  /// Each call builds a fresh wrapper, so two calls give two distinct managed objects.
  /// </summary>
  public virtual IProbeConventional GetProbePulsing() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodPitchCatch_GetProbePulsing(swigCPtr);
    IProbeConventional ret = (cPtr == IntPtr.Zero) ? null : new IProbeConventional(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetProbePulsing(IProbeConventional probeConventional) {
    StorageSWIGPINVOKE.IInspectionMethodPitchCatch_SetProbePulsing(swigCPtr, IProbeConventional.getCPtr(probeConventional));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ITransformation2D GetProbePulsingPosition() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodPitchCatch_GetProbePulsingPosition(swigCPtr);
    ITransformation2D ret = (cPtr == IntPtr.Zero) ? null : new ITransformation2D(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetProbePulsingPosition(ITransformation2D probePosition) {
    StorageSWIGPINVOKE.IInspectionMethodPitchCatch_SetProbePulsingPosition(swigCPtr, ITransformation2D.getCPtr(probePosition));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Mirrors GetProbePulsing for the receiving probe.
  /// </summary>
  public virtual IProbeConventional GetProbeReceiving() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodPitchCatch_GetProbeReceiving(swigCPtr);
    IProbeConventional ret = (cPtr == IntPtr.Zero) ? null : new IProbeConventional(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetProbeReceiving(IProbeConventional probeConventional) {
    StorageSWIGPINVOKE.IInspectionMethodPitchCatch_SetProbeReceiving(swigCPtr, IProbeConventional.getCPtr(probeConventional));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ITransformation2D GetProbeReceivingPosition() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodPitchCatch_GetProbeReceivingPosition(swigCPtr);
    ITransformation2D ret = (cPtr == IntPtr.Zero) ? null : new ITransformation2D(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets only the receiving probe's position; the pulsing probe's position has its own setter.
  /// </summary>
  public virtual void SetProbeReceivingPosition(ITransformation2D probePosition) {
    StorageSWIGPINVOKE.IInspectionMethodPitchCatch_SetProbeReceivingPosition(swigCPtr, ITransformation2D.getCPtr(probePosition));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
