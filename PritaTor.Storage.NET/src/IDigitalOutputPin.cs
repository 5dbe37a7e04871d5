/*
 * Wraps a native digital output pin behind a managed handle, exposing its id and reading or
 * writing its state through native calls. Each accessor passes the stored handle to the interop
 * layer and then rethrows any exception recorded during that call. Dispose releases the native
 * object only if this wrapper owns it, and the finalizer runs the same path.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDigitalOutputPin : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before deletion so a
  /// repeated Dispose cannot delete twice.
  /// </summary>
  private bool swigCMemOwnBase;
  
  internal IDigitalOutputPin(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(IDigitalOutputPin obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDigitalOutputPin() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDigitalOutputPin(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int GetPinId() {
    int ret = StorageSWIGPINVOKE.IDigitalOutputPin_GetPinId(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual DigitalPinState GetState() {
    DigitalPinState ret = (DigitalPinState)StorageSWIGPINVOKE.IDigitalOutputPin_GetState(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetState(DigitalPinState state) {
    StorageSWIGPINVOKE.IDigitalOutputPin_SetState(swigCPtr, (int)state);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
