/*
 * Wraps a native A-scan data object and gives access to its raw data pointer and three flags.
 * Every accessor calls StorageSWIGPINVOKE with the stored handle, then rethrows any pending native
 * exception before returning. The wrapper deletes the native object on Dispose or finalization
 * only when it was created as owner.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IAscanData : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAscanData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAscanData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAscanData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAscanData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The pointer is handed back as is. No length comes with it, and this class neither copies nor
  /// frees the memory it points to.
  /// </summary>
  public virtual IntPtr GetData() {
    IntPtr ret = StorageSWIGPINVOKE.IAscanData_GetData(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool HasData() {
    bool ret = StorageSWIGPINVOKE.IAscanData_HasData(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsSaturated() {
    bool ret = StorageSWIGPINVOKE.IAscanData_IsSaturated(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsSyncedOnSource() {
    bool ret = StorageSWIGPINVOKE.IAscanData_IsSyncedOnSource(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
