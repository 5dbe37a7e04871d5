/*
 * Wraps a native connector object behind a HandleRef and forwards each call through
 * StorageSWIGPINVOKE. After every native call the code checks SWIGPendingException and rethrows
 * any exception the native side recorded, so callers see native failures as .NET exceptions.
 * Objects returned by GetConnection and PutSingleElementConnectorSplitter are new wrappers that
 * own their native pointers and must be disposed separately.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ISingleElementConnector : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ISingleElementConnector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISingleElementConnector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISingleElementConnector() {
    Dispose();
  }

  /// <summary>
  /// Repeat calls are harmless under lock(this): the first call deletes the native object only if
  /// this wrapper owns it, then zeroes the handle, so a later call or the finalizer skips the
  /// delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ISingleElementConnector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool SetConnection(ISinglePulserReceiverPort connector) {
    bool ret = StorageSWIGPINVOKE.ISingleElementConnector_SetConnection(swigCPtr, ISinglePulserReceiverPort.getCPtr(connector));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISinglePulserReceiverPort GetConnection() {
    IntPtr cPtr = StorageSWIGPINVOKE.ISingleElementConnector_GetConnection(swigCPtr);
    // A zero pointer from the native side becomes null rather than a wrapper around nothing.
    ISinglePulserReceiverPort ret = (cPtr == IntPtr.Zero) ? null : new ISinglePulserReceiverPort(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISingleElementConnectorSplitter PutSingleElementConnectorSplitter() {
    IntPtr cPtr = StorageSWIGPINVOKE.ISingleElementConnector_PutSingleElementConnectorSplitter(swigCPtr);
    ISingleElementConnectorSplitter ret = (cPtr == IntPtr.Zero) ? null : new ISingleElementConnectorSplitter(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
