/*
 * Wraps a native patch position that holds a scan position and an index position, each an unsigned
 * integer read and written through StorageSWIGPINVOKE. Every getter and setter checks for a
 * pending native exception right after the call and throws it, so a rejected value surfaces as a
 * managed exception rather than as a return code.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

public class IPatchPosition : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IPatchPosition(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPatchPosition obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPatchPosition() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the object is already released, so repeated Dispose calls, including
      // the finalizer's, do nothing more than suppress finalization.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IPatchPosition(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetScanPosition() {
    uint ret = StorageSWIGPINVOKE.IPatchPosition_GetScanPosition(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The uint parameter keeps negative positions out on the managed side; no upper limit is checked
  /// here.
  /// </summary>
  public virtual void SetScanPosition(uint scanPosition) {
    StorageSWIGPINVOKE.IPatchPosition_SetScanPosition(swigCPtr, scanPosition);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual uint GetIndexPosition() {
    uint ret = StorageSWIGPINVOKE.IPatchPosition_GetIndexPosition(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetIndexPosition(uint indexPosition) {
    StorageSWIGPINVOKE.IPatchPosition_SetIndexPosition(swigCPtr, indexPosition);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
