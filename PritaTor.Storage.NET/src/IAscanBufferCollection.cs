/*
 * Lists the A-scan buffers of a native collection by count and index. Each GetBuffer call returns
 * a new writable IAscanBuffer that owns its native object, or null for a zero pointer. Disposing
 * this collection wrapper deletes only its own native object, and only when it was created with
 * ownership.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IAscanBufferCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAscanBufferCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAscanBufferCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAscanBufferCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAscanBufferCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Use this as the exclusive upper bound when passing indices to GetBuffer.
  /// </summary>
  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IAscanBufferCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAscanBuffer GetBuffer(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAscanBufferCollection_GetBuffer(swigCPtr, index);
    // The new IAscanBuffer holds two native handles, its own and an upcast one in
    // IReadOnlyAscanBuffer, and its Dispose releases both.
    IAscanBuffer ret = (cPtr == IntPtr.Zero) ? null : new IAscanBuffer(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
