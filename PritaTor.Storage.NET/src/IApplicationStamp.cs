/*
 * Reads the identifying strings of a native application stamp and its original file source. Each
 * string getter copies the native UTF-16 text into a new managed string, so the result stays valid
 * after this wrapper is disposed. The file-source getter returns a new owning wrapper, or null for
 * a zero pointer.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IApplicationStamp : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IApplicationStamp(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IApplicationStamp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IApplicationStamp() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IApplicationStamp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public virtual string GetCompanyName() {
    // Marshal.PtrToStringUni reads up to the first null character and returns null when the
    // pointer is zero.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IApplicationStamp_GetCompanyName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetApplicationName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IApplicationStamp_GetApplicationName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetApplicationVersion() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IApplicationStamp_GetApplicationVersion(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IOriginalFileSource GetOriginalFileSource() {
    IntPtr cPtr = StorageSWIGPINVOKE.IApplicationStamp_GetOriginalFileSource(swigCPtr);
    // Each call creates a separate wrapper that owns its native object, so repeated calls need
    // separate disposal.
    IOriginalFileSource ret = (cPtr == IntPtr.Zero) ? null : new IOriginalFileSource(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
