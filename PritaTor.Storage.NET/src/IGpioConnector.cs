/*
 * Wraps a native GPIO connector behind a managed handle and exposes its name and its digital
 * output and input pin collections. Each query passes the stored handle to a StorageSWIGPINVOKE
 * entry point, then throws any error the native side left pending instead of returning a result.
 * Each pin collection comes back as a new wrapper that owns its native object, so disposing that
 * wrapper releases the object.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IGpioConnector : global::System.IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the garbage collector cannot finalize
  /// the wrapper while a native call is still using the pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; it is cleared before the delete call so the
  /// object is freed at most once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IGpioConnector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IGpioConnector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGpioConnector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IGpioConnector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IGpioConnector_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitalOutputPinCollection GetDigitalOutputPinCollection() {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IGpioConnector_GetDigitalOutputPinCollection(swigCPtr);
    IDigitalOutputPinCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new IDigitalOutputPinCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitalInputPinCollection GetDigitalInputPinCollection() {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IGpioConnector_GetDigitalInputPinCollection(swigCPtr);
    IDigitalInputPinCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new IDigitalInputPinCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
