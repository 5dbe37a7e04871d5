/*
 * Exposes a native file source record's file name and date-time as read-only strings, and deletes
 * the native object on Dispose when it owns it.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IOriginalFileSource : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IOriginalFileSource(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IOriginalFileSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IOriginalFileSource() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IOriginalFileSource(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetFileName() {
    // The file name arrives as a raw UTF-16 pointer and is copied by PtrToStringUni, which gives
    // null for a zero pointer.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IOriginalFileSource_GetFileName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetDateTime() {
    // Unlike GetFileName, this string is returned directly by the interop call, so its conversion
    // is set by the StorageSWIGPINVOKE declaration.
    string ret = StorageSWIGPINVOKE.IOriginalFileSource_GetDateTime(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
