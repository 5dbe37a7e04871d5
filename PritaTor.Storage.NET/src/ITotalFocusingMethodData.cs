/*
 * Wraps native total focusing method data and exposes a raw data address, whether data is present
 * and whether it is saturated.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITotalFocusingMethodData : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ITotalFocusingMethodData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITotalFocusingMethodData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITotalFocusingMethodData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ITotalFocusingMethodData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IntPtr GetData() {
    // The address is returned bare, not wrapped, so Dispose on this object does not release it,
    // and nothing here gives its length or element type.
    IntPtr ret = StorageSWIGPINVOKE.ITotalFocusingMethodData_GetData(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool HasData() {
    // GetData does not consult this flag; checking it first is left to the caller.
    bool ret = StorageSWIGPINVOKE.ITotalFocusingMethodData_HasData(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsSaturated() {
    // Native code reports saturation, and the value is passed through as is.
    bool ret = StorageSWIGPINVOKE.ITotalFocusingMethodData_IsSaturated(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
