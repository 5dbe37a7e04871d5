/*
 * Wraps a native connector and reads its name, pin quantity and maximum aperture. Each getter
 * forwards the stored handle to StorageSWIGPINVOKE and rethrows any queued native exception.
 * Dispose deletes the native connector only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class IConnector : IDisposable {
  /// <summary>
  /// Ownership flag checked by Dispose; cleared before delete so the connector is freed once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IConnector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IConnector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IConnector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    // The name is read as a UTF-16 string from the native pointer; a zero pointer gives null.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IConnector_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetPinQuantity() {
    // Each value is read from the native connector on every call, not cached.
    uint ret = StorageSWIGPINVOKE.IConnector_GetPinQuantity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetApertureMaximum() {
    uint ret = StorageSWIGPINVOKE.IConnector_GetApertureMaximum(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
}

}
