/*
 * Wraps a native buffer key and reads its name as a string. Each native call is followed by a
 * check that rethrows any exception the native layer left pending. The native object is released
 * on Dispose or finalization only if this wrapper owns it.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IAscanBufferKeyEx : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAscanBufferKeyEx(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAscanBufferKeyEx obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAscanBufferKeyEx() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAscanBufferKeyEx(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    // PtrToStringUni copies a null-terminated UTF-16 string out of native memory and yields null
    // for a zero pointer.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IAscanBufferKeyEx_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
