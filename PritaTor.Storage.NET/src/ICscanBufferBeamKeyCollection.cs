/*
 * Wraps a native collection of beam keys, itself typed as an ICscanBufferKeyEx. GetCount reports
 * the number of entries and GetBeamKey wraps the entry at an unsigned index, giving a chain from
 * collection to beam key to beam-gate key. Handles and ownership follow the same two-level pattern
 * as the other key wrappers.
 */
namespace PritaTor.Storage.NET {
  using System;

public class ICscanBufferBeamKeyCollection : ICscanBufferKeyEx {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  
  internal ICscanBufferBeamKeyCollection(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ICscanBufferBeamKeyCollection_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ICscanBufferBeamKeyCollection obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICscanBufferBeamKeyCollection() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ICscanBufferBeamKeyCollection(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.ICscanBufferBeamKeyCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICscanBufferBeamKey GetBeamKey(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.ICscanBufferBeamKeyCollection_GetBeamKey(swigCPtr, index);
    // Returns null for a zero pointer; otherwise it builds a new owning wrapper per call. A loop
    // over every index therefore creates one disposable wrapper per beam key.
    ICscanBufferBeamKey ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferBeamKey(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
