/*
 * Wraps a native pulser-receiver port that derives from IPulserReceiverPort, letting callers ask
 * whether it is pulser only and read or set the pin it is connected to. Every call passes swigCPtr
 * to StorageSWIGPINVOKE and rethrows any pending native exception before returning.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ISinglePulserReceiverPort : IPulserReceiverPort {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The pointer is upcast for the base wrapper, which always owns that handle; this wrapper's own
  /// pointer is deleted on Dispose only when cMemoryOwn was true.
  /// </summary>
  internal ISinglePulserReceiverPort(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ISinglePulserReceiverPort_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISinglePulserReceiverPort obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISinglePulserReceiverPort() {
    Dispose();
  }

  /// <summary>
  /// base.Dispose runs inside the same lock, after the derived handle is cleared.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ISinglePulserReceiverPort(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual bool IsPulserOnly() {
    bool ret = StorageSWIGPINVOKE.ISinglePulserReceiverPort_IsPulserOnly(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetConnectedPin() {
    uint ret = StorageSWIGPINVOKE.ISinglePulserReceiverPort_GetConnectedPin(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetConnectedPin(uint pin) {
    StorageSWIGPINVOKE.ISinglePulserReceiverPort_SetConnectedPin(swigCPtr, pin);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
