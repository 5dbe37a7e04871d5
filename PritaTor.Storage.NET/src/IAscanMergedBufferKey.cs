/*
 * Wraps a native merged buffer key and adds a beam count to the inherited name accessor. It keeps
 * its own handle beside the base handle, which is built from an upcast of the same pointer.
 * Dispose clears its own handle before calling the base disposal.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IAscanMergedBufferKey : IAscanBufferKeyEx {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base part is always constructed as owner, whatever cMemoryOwn is, so base.Dispose passes
  /// the upcast pointer to its delete call even when this wrapper does not own cPtr.
  /// </summary>
  internal IAscanMergedBufferKey(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IAscanMergedBufferKey_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAscanMergedBufferKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAscanMergedBufferKey() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IAscanMergedBufferKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual uint GetBeamCount() {
    uint ret = StorageSWIGPINVOKE.IAscanMergedBufferKey_GetBeamCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
