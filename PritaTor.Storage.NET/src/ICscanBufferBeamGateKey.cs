/*
 * Wraps a native key that pairs a beam index with a gate name, layered over ICscanBufferKeyEx.
 * Each level holds its own handle and ownership flag, and Dispose releases this level's native
 * object before the base's.
 */
namespace PritaTor.Storage.NET {
  using System;
  using System.Runtime.InteropServices;

public class ICscanBufferBeamGateKey : ICscanBufferKeyEx {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  
  internal ICscanBufferBeamGateKey(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ICscanBufferBeamGateKey_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ICscanBufferBeamGateKey obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICscanBufferBeamGateKey() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ICscanBufferBeamGateKey(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual uint GetBeamIndex() {
    uint ret = StorageSWIGPINVOKE.ICscanBufferBeamGateKey_GetBeamIndex(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetGateName() {
    // Marshal.PtrToStringUni copies the native null-terminated UTF-16 text into a managed string
    // and returns null for a zero pointer. The exception check follows the copy.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.ICscanBufferBeamGateKey_GetGateName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
