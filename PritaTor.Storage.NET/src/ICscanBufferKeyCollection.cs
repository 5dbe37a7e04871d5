/*
 * Wraps a native collection of buffer keys, exposing its count and indexed access. GetBufferKey
 * wraps each returned native pointer in a new ICscanBufferKey that owns it, so every call yields a
 * separate wrapper the caller should dispose; a zero pointer becomes null. Lifetime and error
 * handling follow the same owned-handle and pending-exception pattern as the key wrapper.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ICscanBufferKeyCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ICscanBufferKeyCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICscanBufferKeyCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICscanBufferKeyCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ICscanBufferKeyCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.ICscanBufferKeyCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICscanBufferKey GetBufferKey(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.ICscanBufferKeyCollection_GetBufferKey(swigCPtr, index);
    // Ownership is true, so disposing this wrapper deletes the native object it was handed.
    ICscanBufferKey ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferKey(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
