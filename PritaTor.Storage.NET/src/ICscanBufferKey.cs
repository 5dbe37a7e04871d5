/*
 * Wraps a native buffer key object behind a managed IDisposable handle, reading a beam set name, a
 * beam index and a gate name through StorageSWIGPINVOKE calls. Each getter passes the held
 * HandleRef to native code, then rethrows any exception the native side left pending before
 * returning. Dispose deletes the native object only when this wrapper owns it, and the finalizer
 * takes the same path.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ICscanBufferKey : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; it is cleared before the delete, so a
  /// repeated Dispose cannot free the object twice.
  /// </summary>
  private bool swigCMemOwnBase;

  internal ICscanBufferKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICscanBufferKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICscanBufferKey() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ICscanBufferKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetBeamSetName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.ICscanBufferKey_GetBeamSetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetBeamIndex() {
    int ret = StorageSWIGPINVOKE.ICscanBufferKey_GetBeamIndex(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetGateName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.ICscanBufferKey_GetGateName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
