/*
 * Wraps a native pin and exposes its id and signal kind. As a root wrapper, it holds a single
 * handle, and Dispose has no base release to call.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IPin : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IPin(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPin obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPin() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IPin(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The call sits outside the zero-handle test, so any Dispose call stops the finalizer, even
      // one made after the handle is released.
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetId() {
    uint ret = StorageSWIGPINVOKE.IPin_GetId(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual PinSignal GetSignal() {
    // The native int is cast to PinSignal without validation, so an undefined value passes through
    // unchanged.
    int ret = StorageSWIGPINVOKE.IPin_GetSignal(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (PinSignal)ret;
  }

}

}
