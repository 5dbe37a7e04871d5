/*
 * Wraps a native element delay record that pairs an element id with a delay value. Reads and
 * writes go straight to native code with the held handle, each followed by a check that rethrows a
 * recorded native exception. Disposal deletes the native record only when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IElementDelay : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  
  internal IElementDelay(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(IElementDelay obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementDelay() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IElementDelay(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetElementId() {
    uint ret = StorageSWIGPINVOKE.IElementDelay_GetElementId(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The uint parameter rules out negative ids at compile time.
  /// </summary>
  public virtual void SetElementId(uint id) {
    StorageSWIGPINVOKE.IElementDelay_SetElementId(swigCPtr, id);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetDelay() {
    double ret = StorageSWIGPINVOKE.IElementDelay_GetDelay(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike SetElementId, this returns the native call's bool result, which callers need to check;
  /// a recorded native exception still takes precedence over it.
  /// </summary>
  public virtual bool SetDelay(double delay) {
    bool ret = StorageSWIGPINVOKE.IElementDelay_SetDelay(swigCPtr, delay);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
