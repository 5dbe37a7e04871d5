/*
 * Wraps a native collection of GPIO connectors, so callers can count the connectors, fetch one by
 * index or look one up by name. Both lookups return a new IGpioConnector that owns its native
 * object, or null when the native side returns a zero pointer, so callers should dispose each
 * connector they get back.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IGpioConnectorCollection : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IGpioConnectorCollection(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IGpioConnectorCollection obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGpioConnectorCollection() {
    Dispose();
  }

  /// <summary>
  /// Under the lock, the native object is freed only if this wrapper owns it. The handle is then
  /// zeroed, so a second call, including the one from the finalizer, does nothing. SuppressFinalize
  /// keeps the finalizer from running after an explicit Dispose.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IGpioConnectorCollection(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public virtual IGpioConnector GetConnector(uint arg0) {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IGpioConnectorCollection_GetConnector(swigCPtr, arg0);
    IGpioConnector ret = (cPtr == global::System.IntPtr.Zero) ? null : new IGpioConnector(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IGpioConnectorCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native lookup becomes null. An error the native side left pending is
  /// thrown instead of returning.
  /// </summary>
  public virtual IGpioConnector FindByName(string name) {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IGpioConnectorCollection_FindByName(swigCPtr, name);
    IGpioConnector ret = (cPtr == global::System.IntPtr.Zero) ? null : new IGpioConnector(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
