/*
 * Wraps a native merged-buffer gate key that also acts as an ICscanBufferKeyEx, adding a gate name
 * and a beam count. It holds two native pointers: its own, owned according to the constructor
 * flag, and the upcast pointer given to the base wrapper, which the base always owns. Dispose
 * releases its own pointer first, then calls base.Dispose to release the upcast one.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ICscanMergedBufferGateKey : ICscanBufferKeyEx {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The upcast pointer is passed with ownership true regardless of cMemoryOwn, so base.Dispose
  /// always releases it.
  /// </summary>
  internal ICscanMergedBufferGateKey(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ICscanMergedBufferGateKey_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICscanMergedBufferGateKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICscanMergedBufferGateKey() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ICscanMergedBufferGateKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual string GetGateName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.ICscanMergedBufferGateKey_GetGateName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetBeamCount() {
    uint ret = StorageSWIGPINVOKE.ICscanMergedBufferGateKey_GetBeamCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
