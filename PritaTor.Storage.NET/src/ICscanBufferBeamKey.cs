/*
 * Wraps a native per-beam key over ICscanBufferKeyEx. It exposes the beam index and a count, and
 * GetBeamGateKey fetches a beam-gate key by unsigned index. A separate handle and ownership flag
 * is kept at this level and at the base.
 */
namespace PritaTor.Storage.NET {
  using System;

public class ICscanBufferBeamKey : ICscanBufferKeyEx {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  
  internal ICscanBufferBeamKey(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ICscanBufferBeamKey_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ICscanBufferBeamKey obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICscanBufferBeamKey() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ICscanBufferBeamKey(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual uint GetBeamIndex() {
    uint ret = StorageSWIGPINVOKE.ICscanBufferBeamKey_GetBeamIndex(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.ICscanBufferBeamKey_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICscanBufferBeamGateKey GetBeamGateKey(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.ICscanBufferBeamKey_GetBeamGateKey(swigCPtr, index);
    // A zero pointer becomes null. Otherwise each call builds a new owning
    // ICscanBufferBeamGateKey, so fetching the same index twice yields two wrappers that are
    // disposed separately.
    ICscanBufferBeamGateKey ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferBeamGateKey(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
