/*
 * Extends ITransducer with the diameter of a round element; disposal releases this class's handle
 * and then the base's.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITransducerConventionalRound : ITransducer {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// As with the other ITransducer subclass, the base always owns the upcast pointer it receives.
  /// </summary>
  internal ITransducerConventionalRound(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ITransducerConventionalRound_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITransducerConventionalRound obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITransducerConventionalRound() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ITransducerConventionalRound(swigCPtr);
        }
        // The derived handle is zeroed even when it was not owned, so a later Dispose skips the
        // delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual double GetDiameter() {
    double ret = StorageSWIGPINVOKE.ITransducerConventionalRound_GetDiameter(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDiameter(double diameter) {
    // The diameter is forwarded without validation; model and frequency stay available through the
    // inherited base methods.
    StorageSWIGPINVOKE.ITransducerConventionalRound_SetDiameter(swigCPtr, diameter);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
