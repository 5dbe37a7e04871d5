/*
 * Wraps the stored configuration of one acquisition unit. It exposes the name, platform and model,
 * and an editable serial number. It also gives access to the ultrasound digitizer configuration
 * and the digital input pin configurations, each returned as a new owning wrapper or null. Every
 * getter and setter checks for a pending native error after its call and throws it.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IAcquisitionUnitConfiguration : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAcquisitionUnitConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAcquisitionUnitConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAcquisitionUnitConfiguration() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, and the handle is zeroed afterwards, so the
  /// native configuration is deleted at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAcquisitionUnitConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    // Converts a native UTF-16 pointer with PtrToStringUni. A zero pointer gives null.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IAcquisitionUnitConfiguration_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDeviceInfo.Platform GetPlatform() {
    // Cast straight to the enum, so an unknown native value is kept as a bare number.
    int ret = StorageSWIGPINVOKE.IAcquisitionUnitConfiguration_GetPlatform(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (IDeviceInfo.Platform)ret;
  }

  public virtual IDeviceInfo.Model GetModel() {
    int ret = StorageSWIGPINVOKE.IAcquisitionUnitConfiguration_GetModel(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (IDeviceInfo.Model)ret;
  }

  public virtual IUltrasoundDigitizerConfiguration GetUltrasoundDigitizerConfiguration() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnitConfiguration_GetUltrasoundDigitizerConfiguration(swigCPtr);
    IUltrasoundDigitizerConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IUltrasoundDigitizerConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetSerialNumber() {
    // The string comes back directly from the interop call, without the PtrToStringUni step that
    // GetName uses.
    string ret = StorageSWIGPINVOKE.IAcquisitionUnitConfiguration_GetSerialNumber(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetSerialNumber(string serialNumber) {
    // The native setter receives the string as given. Any rejection from native code surfaces only
    // as the pending exception checked next.
    StorageSWIGPINVOKE.IAcquisitionUnitConfiguration_SetSerialNumber(swigCPtr, serialNumber);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning wrapper, so disposing it deletes the native collection it was handed. A zero
  /// pointer gives null.
  /// </summary>
  public virtual IDigitalInputPinConfigurationCollection GetDigitalInputPinConfigurationCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnitConfiguration_GetDigitalInputPinConfigurationCollection(swigCPtr);
    IDigitalInputPinConfigurationCollection ret = (cPtr == IntPtr.Zero) ? null : new IDigitalInputPinConfigurationCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
