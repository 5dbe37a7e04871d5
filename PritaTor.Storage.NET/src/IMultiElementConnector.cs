/*
 * Wraps a native multi-element connector that can be linked to a multi pulser receiver port and
 * reports how many elements it has. SetConnection passes the port's handle and returns the native
 * result as a bool. GetConnection hands back a fresh owning port wrapper, or null for a zero
 * pointer. IMultiElementSplitter derives from this class and reaches this Dispose through
 * base.Dispose.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IMultiElementConnector : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IMultiElementConnector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IMultiElementConnector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMultiElementConnector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IMultiElementConnector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool SetConnection(IMultiPulserReceiverPort port) {
    // A null port is sent as a zero pointer through getCPtr, and the bool comes back from native
    // code unchanged.
    bool ret = StorageSWIGPINVOKE.IMultiElementConnector_SetConnection(swigCPtr, IMultiPulserReceiverPort.getCPtr(port));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IMultiPulserReceiverPort GetConnection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IMultiElementConnector_GetConnection(swigCPtr);
    IMultiPulserReceiverPort ret = (cPtr == IntPtr.Zero) ? null : new IMultiPulserReceiverPort(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetElementCount() {
    // The count is read from native code on each call; this wrapper caches nothing.
    uint ret = StorageSWIGPINVOKE.IMultiElementConnector_GetElementCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
