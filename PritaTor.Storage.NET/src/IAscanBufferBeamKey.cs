/*
 * Wraps a native A-scan buffer beam key that adds a beam index to its extended-key base. As in
 * other derived wrappers, it keeps its own pointer and hands an owned upcast pointer to the base.
 * Disposal releases the derived pointer before the base one.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IAscanBufferBeamKey : IAscanBufferKeyEx {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal IAscanBufferBeamKey(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IAscanBufferBeamKey_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAscanBufferBeamKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAscanBufferBeamKey() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IAscanBufferBeamKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      // base.Dispose runs even when this handle is already zero, so the base pointer is still
      // released.
      base.Dispose();
    }
  }

  /// <summary>
  /// This class returns the index as uint, while IAscanBufferKey.GetBeamIndex returns a signed int.
  /// </summary>
  public virtual uint GetBeamIndex() {
    uint ret = StorageSWIGPINVOKE.IAscanBufferBeamKey_GetBeamIndex(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
