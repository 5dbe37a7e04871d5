/*
 * Wraps a native collection of multi-element connectors that reports its count and returns a
 * connector for a uint argument. Each GetConnector call returns a new IMultiElementConnector
 * wrapper that owns its pointer, or null when native code returns a zero pointer.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IMultiElementConnectorCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IMultiElementConnectorCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IMultiElementConnectorCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMultiElementConnectorCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          // Disposing this collection wrapper does not dispose connector wrappers taken from it;
          // each of those keeps its own handle.
          StorageSWIGPINVOKE.delete_IMultiElementConnectorCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IMultiElementConnectorCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IMultiElementConnector GetConnector(uint connect) {
    // The uint goes to native code as given; this wrapper does no bounds test against GetCount.
    IntPtr cPtr = StorageSWIGPINVOKE.IMultiElementConnectorCollection_GetConnector__SWIG_0(swigCPtr, connect);
    IMultiElementConnector ret = (cPtr == IntPtr.Zero) ? null : new IMultiElementConnector(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
