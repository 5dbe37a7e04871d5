/*
 * Wraps a native pin configuration that pairs a PinSignal with a uint action and a connector name.
 * Here the signal and connector name can only be read, while the action can be read and changed.
 * Native errors are rethrown after each call, and the object is released through Dispose or its
 * finalizer.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDigitalInputPinConfiguration : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose whether to delete the native configuration.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IDigitalInputPinConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDigitalInputPinConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDigitalInputPinConfiguration() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDigitalInputPinConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual PinSignal GetPinSignal() {
    int ret = StorageSWIGPINVOKE.IDigitalInputPinConfiguration_GetPinSignal(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast to PinSignal unchecked. Undefined values pass through.
    return (PinSignal)ret;
  }

  public virtual uint GetPinAction() {
    // The action is returned as a raw uint, with no managed translation.
    uint ret = StorageSWIGPINVOKE.IDigitalInputPinConfiguration_GetPinAction(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPinAction(uint action) {
    // The new action is sent unvalidated, and a native error recorded for it is thrown on the next
    // line.
    StorageSWIGPINVOKE.IDigitalInputPinConfiguration_SetPinAction(swigCPtr, action);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetConnectorName() {
    // The connector name is returned as a managed string. This wrapper has no setter for it.
    string ret = StorageSWIGPINVOKE.IDigitalInputPinConfiguration_GetConnectorName(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
