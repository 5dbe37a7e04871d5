/*
 * Wraps a native buffer key and exposes its name plus three views of the same key: A-scan, C-scan
 * and total focusing method. Each getter calls StorageSWIGPINVOKE with the stored handle. A
 * non-zero result is wrapped as an object that owns its native memory, and any queued native
 * exception is rethrown. Dispose deletes the native key only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class IBufferKey : IDisposable {
  /// <summary>
  /// Ownership flag checked by Dispose; cleared before delete so the native key is freed once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IBufferKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBufferKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBufferKey() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IBufferKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    // The native result is read as a UTF-16 string; a zero pointer gives null.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IBufferKey_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAscanBufferKeyEx GetAscanBufferKey() {
    IntPtr cPtr = StorageSWIGPINVOKE.IBufferKey_GetAscanBufferKey(swigCPtr);
    // A zero pointer returns null, so callers must check each view before using it; a returned
    // view is disposed on its own.
    IAscanBufferKeyEx ret = (cPtr == IntPtr.Zero) ? null : new IAscanBufferKeyEx(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICscanBufferKeyEx GetCscanBufferKey() {
    IntPtr cPtr = StorageSWIGPINVOKE.IBufferKey_GetCscanBufferKey(swigCPtr);
    ICscanBufferKeyEx ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferKeyEx(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ITotalFocusingMethodBufferKey GetTotalFocusingMethodBufferKey() {
    IntPtr cPtr = StorageSWIGPINVOKE.IBufferKey_GetTotalFocusingMethodBufferKey(swigCPtr);
    ITotalFocusingMethodBufferKey ret = (cPtr == IntPtr.Zero) ? null : new ITotalFocusingMethodBufferKey(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
}

}
