/*
 * Wraps a native A-scan buffer key that names its beam set and beam index. The name is copied from
 * native UTF-16 text into a managed string, which is null for a zero pointer. Every getter
 * rethrows a pending native exception before returning.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IAscanBufferKey : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAscanBufferKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAscanBufferKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAscanBufferKey() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAscanBufferKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The copied string does not depend on this wrapper staying alive, so it can be kept after
  /// Dispose.
  /// </summary>
  public virtual string GetBeamSetName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IAscanBufferKey_GetBeamSetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the uint index in IAscanBufferBeamKey, this index is signed, so callers comparing the
  /// two must convert explicitly.
  /// </summary>
  public virtual int GetBeamIndex() {
    int ret = StorageSWIGPINVOKE.IAscanBufferKey_GetBeamIndex(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
