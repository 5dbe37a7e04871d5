/*
 * Wraps a native collection of C-scan buffers as a root class with a single handle. GetCount gives
 * the number of buffers, and GetBuffer wraps the buffer at an index in a new owning ICscanBuffer,
 * or returns null for a zero pointer.
 */
namespace PritaTor.Storage.NET {
  using System;

public class ICscanBufferCollection : IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// No upcast happens at this root level: the pointer is stored as-is, and cMemoryOwn alone
  /// decides whether Dispose deletes it.
  /// </summary>
  internal ICscanBufferCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ICscanBufferCollection obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICscanBufferCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ICscanBufferCollection(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      // With no base class to release, Dispose ends after suppressing finalization.
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.ICscanBufferCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICscanBuffer GetBuffer(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.ICscanBufferCollection_GetBuffer(swigCPtr, index);
    ICscanBuffer ret = (cPtr == IntPtr.Zero) ? null : new ICscanBuffer(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
