/*
 * Wraps a native collection of buffer keys behind a handle and exposes its count and indexed
 * lookup. Each call passes the stored handle to StorageSWIGPINVOKE and then rethrows any exception
 * the native layer left pending, so errors surface as managed exceptions right after the call.
 * Disposal or finalization releases the native object only when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IAscanBufferKeyCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAscanBufferKeyCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAscanBufferKeyCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAscanBufferKeyCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAscanBufferKeyCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IAscanBufferKeyCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAscanBufferKey GetBufferKey(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAscanBufferKeyCollection_GetBufferKey(swigCPtr, index);
    // A zero pointer becomes null. Otherwise the new key wrapper owns its pointer, so disposing it
    // releases that key separately from this collection.
    IAscanBufferKey ret = (cPtr == IntPtr.Zero) ? null : new IAscanBufferKey(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
