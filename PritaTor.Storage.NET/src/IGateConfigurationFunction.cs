/*
 * Wraps the native detection function of a gate configuration as a read-only pair of enum values.
 * Each getter receives an int from native and casts it to EventType or AmplitudeType only after
 * the pending-exception check. A failed call therefore throws instead of returning a cast result.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {
public class IGateConfigurationFunction : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IGateConfigurationFunction(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IGateConfigurationFunction obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGateConfigurationFunction() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IGateConfigurationFunction(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual EventType GetEventType() {
    int ret = StorageSWIGPINVOKE.IGateConfigurationFunction_GetEventType(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    // The cast does not validate the value: an int with no matching member still becomes an
    // EventType value.
    return (EventType)ret;
  }

  public virtual AmplitudeType GetAmplitudeType() {
    int ret = StorageSWIGPINVOKE.IGateConfigurationFunction_GetAmplitudeType(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    // The same unchecked cast applies here: any int native returns becomes an AmplitudeType.
    return (AmplitudeType)ret;
  }

}

}
