/*
 * Wraps a native merged buffer key that extends ICscanBufferKeyEx with beam and gate counts and
 * indexed gate keys. The derived and base wrappers each hold a separate native pointer, the base
 * receiving the upcast form, and Dispose releases the derived one before delegating to
 * base.Dispose. GetGateKey returns a fresh owning ICscanMergedBufferGateKey on each call, or null
 * when native code returns a zero pointer.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ICscanMergedBufferKey : ICscanBufferKeyEx {
  private HandleRef swigCPtr;
  /// <summary>
  /// This ownership flag covers swigCPtr only; ownership of the base pointer is tracked separately
  /// in ICscanBufferKeyEx.
  /// </summary>
  private bool swigCMemOwnDerived;

  internal ICscanMergedBufferKey(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ICscanMergedBufferKey_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICscanMergedBufferKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICscanMergedBufferKey() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ICscanMergedBufferKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual uint GetBeamCount() {
    uint ret = StorageSWIGPINVOKE.ICscanMergedBufferKey_GetBeamCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetGateCount() {
    uint ret = StorageSWIGPINVOKE.ICscanMergedBufferKey_GetGateCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call wraps a new pointer, so fetching the same index twice yields two wrappers that must
  /// each be disposed.
  /// </summary>
  public virtual ICscanMergedBufferGateKey GetGateKey(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.ICscanMergedBufferKey_GetGateKey(swigCPtr, index);
    ICscanMergedBufferGateKey ret = (cPtr == IntPtr.Zero) ? null : new ICscanMergedBufferGateKey(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
