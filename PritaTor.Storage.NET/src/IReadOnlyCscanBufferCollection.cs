/*
 * Wraps a native collection pointer so managed code can read its count and fetch buffers by index.
 * Every call passes the stored handle to StorageSWIGPINVOKE and then rethrows any exception the
 * native side left pending.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IReadOnlyCscanBufferCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IReadOnlyCscanBufferCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IReadOnlyCscanBufferCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IReadOnlyCscanBufferCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IReadOnlyCscanBufferCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IReadOnlyCscanBufferCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IReadOnlyCscanBuffer GetBuffer(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IReadOnlyCscanBufferCollection_GetBuffer(swigCPtr, index);
    // A zero pointer gives null. Otherwise a new IReadOnlyCscanBuffer is built with its ownership
    // flag set to true, once per call, so fetching the same index twice gives two distinct
    // wrappers.
    IReadOnlyCscanBuffer ret = (cPtr == IntPtr.Zero) ? null : new IReadOnlyCscanBuffer(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
