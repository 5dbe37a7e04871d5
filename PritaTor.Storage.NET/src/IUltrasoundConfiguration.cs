/*
 * Wraps a native ultrasound configuration. It reports which ultrasound technologies are supported,
 * hands out digitizer technology and firing beam set collection wrappers, and reads or sets the
 * recurrence mode. Enum arguments and results cross the native boundary as int, and every call
 * rethrows a pending native exception. Returned wrappers are created as owners of their native
 * objects, so disposing them releases those objects.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IUltrasoundConfiguration : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// Native code receives these numbers as they are, 0 for Automatic and 1 for Manual.
  /// </summary>
  public enum RecurrenceMode {
    Automatic = 0,
    Manual = 1
  }

  internal IUltrasoundConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IUltrasoundConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IUltrasoundConfiguration() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IUltrasoundConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IDigitizerTechnology GetDigitizerTechnology(UltrasoundTechnology technology) {
    // The technology enum is passed as its int value; a zero pointer from native code yields null.
    IntPtr cPtr = StorageSWIGPINVOKE.IUltrasoundConfiguration_GetDigitizerTechnology(swigCPtr, (int)technology);
    IDigitizerTechnology ret = (cPtr == IntPtr.Zero) ? null : new IDigitizerTechnology(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IFiringBeamSetCollection GetFiringBeamSetCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IUltrasoundConfiguration_GetFiringBeamSetCollection(swigCPtr);
    // The collection wrapper owns its native object, and if an exception is pending it is dropped
    // and left to its finalizer.
    IFiringBeamSetCollection ret = (cPtr == IntPtr.Zero) ? null : new IFiringBeamSetCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IUltrasoundConfiguration.RecurrenceMode GetRecurrenceMode() {
    // A native value other than 0 or 1 is cast without a check and yields an undefined
    // RecurrenceMode.
    IUltrasoundConfiguration.RecurrenceMode ret = (IUltrasoundConfiguration.RecurrenceMode)StorageSWIGPINVOKE.IUltrasoundConfiguration_GetRecurrenceMode(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetRecurrenceMode(IUltrasoundConfiguration.RecurrenceMode mode) {
    StorageSWIGPINVOKE.IUltrasoundConfiguration_SetRecurrenceMode(swigCPtr, (int)mode);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsTechnologySupported(UltrasoundTechnology technology) {
    bool ret = StorageSWIGPINVOKE.IUltrasoundConfiguration_IsTechnologySupported(swigCPtr, (int)technology);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
