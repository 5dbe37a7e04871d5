/*
 * Wraps a native key object that exposes only a name and serves as the base wrapper for the merged
 * buffer key types. GetName copies the name from a native UTF-16 pointer into a managed string,
 * and a zero pointer yields null. Any native exception recorded during the call is rethrown.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ICscanBufferKeyEx : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ICscanBufferKeyEx(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICscanBufferKeyEx obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICscanBufferKeyEx() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ICscanBufferKeyEx(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.ICscanBufferKeyEx_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
