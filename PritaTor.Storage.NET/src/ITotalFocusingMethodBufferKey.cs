/*
 * Wraps a native buffer key that exposes its name and column count; both reads rethrow any pending
 * native error.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITotalFocusingMethodBufferKey : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ITotalFocusingMethodBufferKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITotalFocusingMethodBufferKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITotalFocusingMethodBufferKey() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ITotalFocusingMethodBufferKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    // The native pointer is read as a null-terminated UTF-16 string and copied into a managed
    // string; a zero pointer yields null.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.ITotalFocusingMethodBufferKey_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetColumnQuantity() {
    // The count is unsigned, so it is never negative; zero is passed through unchanged.
    uint ret = StorageSWIGPINVOKE.ITotalFocusingMethodBufferKey_GetColumnQuantity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
