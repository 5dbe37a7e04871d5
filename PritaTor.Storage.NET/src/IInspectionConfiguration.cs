/*
 * Wraps a native inspection configuration that holds an acquisition rate and a firing trigger, and
 * returns its collections of configurations, acquisition unit configurations and encoder
 * configurations. Rate and trigger are read and written through the native handle. Each child
 * collection is returned as a new wrapper that owns its native object, or null for a zero pointer,
 * and every call rethrows an error the native side left pending.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IInspectionConfiguration : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IInspectionConfiguration(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// IInspectionConfigurationCollection.Add uses this to pass a configuration's handle, and a null
  /// configuration becomes a zero pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IInspectionConfiguration obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInspectionConfiguration() {
    Dispose();
  }

  /// <summary>
  /// Because swigCMemOwnBase is cleared before the delete call, a repeated Dispose skips the
  /// delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IInspectionConfiguration(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public virtual double GetRate() {
    double ret = StorageSWIGPINVOKE.IInspectionConfiguration_GetRate(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check happens here; the value goes to the native setter unchanged.
  /// </summary>
  public virtual void SetRate(double rate) {
    StorageSWIGPINVOKE.IInspectionConfiguration_SetRate(swigCPtr, rate);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual FiringTrigger GetFiringTrigger() {
    // The native integer is cast to FiringTrigger without validation, so an unlisted value keeps
    // its raw number.
    FiringTrigger ret = (FiringTrigger)StorageSWIGPINVOKE.IInspectionConfiguration_GetFiringTrigger(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetFiringTrigger(FiringTrigger trigger) {
    // The trigger is sent as its underlying integer, the same form that Add(int, double) on
    // IInspectionConfigurationCollection takes directly.
    StorageSWIGPINVOKE.IInspectionConfiguration_SetFiringTrigger(swigCPtr, (int)trigger);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Dispose the returned wrapper when done, since it owns the native collection object this call
  /// returned.
  /// </summary>
  public virtual IConfigurationCollection GetConfigurations() {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IInspectionConfiguration_GetConfigurations(swigCPtr);
    IConfigurationCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new IConfigurationCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAcquisitionUnitConfigurationCollection GetAcquisitionUnitConfigurations() {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IInspectionConfiguration_GetAcquisitionUnitConfigurations(swigCPtr);
    IAcquisitionUnitConfigurationCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new IAcquisitionUnitConfigurationCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IEncoderConfigurationCollection GetEncoderConfigurations() {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IInspectionConfiguration_GetEncoderConfigurations(swigCPtr);
    IEncoderConfigurationCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new IEncoderConfigurationCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
