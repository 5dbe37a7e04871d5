/*
 * Wraps a native list of buffer keys with a count and indexed access. Each call forwards the
 * stored handle to StorageSWIGPINVOKE and rethrows any queued native exception. Dispose deletes
 * the native list only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class IBufferKeyCollection : IDisposable {
  private bool swigCMemOwnBase;

  internal IBufferKeyCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBufferKeyCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBufferKeyCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IBufferKeyCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    // The count is read from the native list on each call, not cached.
    uint ret = StorageSWIGPINVOKE.IBufferKeyCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBufferKey GetKey(uint index) {
    // The index is not checked here; out-of-range handling is left to the native call, whose
    // queued exception is rethrown after wrapping. Each returned key owns its native object, so
    // disposing it deletes that object.
    IntPtr cPtr = StorageSWIGPINVOKE.IBufferKeyCollection_GetKey(swigCPtr, index);
    IBufferKey ret = (cPtr == IntPtr.Zero) ? null : new IBufferKey(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
}

}
