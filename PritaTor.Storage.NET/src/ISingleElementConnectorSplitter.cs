/*
 * Exposes a native splitter that yields two connectors, one from GetPulserConnector and one from
 * GetReceiverConnector. Each is a fresh ISingleElementConnector that owns the returned pointer and
 * is disposed on its own. Lifetime and exception handling follow the ISingleElementConnector
 * pattern: Dispose deletes the native object only when owned, and any pending native exception is
 * rethrown after each call.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ISingleElementConnectorSplitter : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ISingleElementConnectorSplitter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISingleElementConnectorSplitter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISingleElementConnectorSplitter() {
    Dispose();
  }

  /// <summary>
  /// Holding lock(this) keeps a concurrent Dispose and the finalizer from deleting the native
  /// splitter twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ISingleElementConnectorSplitter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual ISingleElementConnector GetPulserConnector() {
    IntPtr cPtr = StorageSWIGPINVOKE.ISingleElementConnectorSplitter_GetPulserConnector__SWIG_0(swigCPtr);
    ISingleElementConnector ret = (cPtr == IntPtr.Zero) ? null : new ISingleElementConnector(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISingleElementConnector GetReceiverConnector() {
    IntPtr cPtr = StorageSWIGPINVOKE.ISingleElementConnectorSplitter_GetReceiverConnector__SWIG_0(swigCPtr);
    ISingleElementConnector ret = (cPtr == IntPtr.Zero) ? null : new ISingleElementConnector(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
