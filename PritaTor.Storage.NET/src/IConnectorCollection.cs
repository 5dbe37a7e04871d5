/*
 * Wraps a native list of connectors with a count and indexed access. Each call forwards the stored
 * handle to StorageSWIGPINVOKE and rethrows any queued native exception. Dispose deletes the
 * native list only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class IConnectorCollection : IDisposable {
  private bool swigCMemOwnBase;

  internal IConnectorCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IConnectorCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectorCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IConnectorCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    // The count is read from the native list on each call.
    uint ret = StorageSWIGPINVOKE.IConnectorCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnector GetConnector(uint index) {
    // The index is not checked here; range errors come back only as a queued native exception.
    // Each returned connector owns its native object, so disposing it calls the native delete.
    IntPtr cPtr = StorageSWIGPINVOKE.IConnectorCollection_GetConnector(swigCPtr, index);
    IConnector ret = (cPtr == IntPtr.Zero) ? null : new IConnector(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
}

}
