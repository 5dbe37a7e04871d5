/*
 * Gives managed access to one native device configuration: its ultrasound configuration, GPIO
 * connectors, name, platform, model and serial number. Each accessor that returns an object hands
 * back a new owning wrapper, or null for a zero native pointer. A native error recorded during a
 * call is rethrown before the result is returned. Enum-typed results arrive from native code as
 * ints and are cast without range checks.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDeviceConfiguration : IDisposable {
  /// <summary>
  /// Native pointer for this configuration. Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native configuration or only drops the pointer.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IDeviceConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDeviceConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDeviceConfiguration() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Deletion happens under the lock, so an explicit Dispose and the finalizer cannot both
        // pass this check with the flag still set.
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDeviceConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IUltrasoundConfiguration GetUltrasoundConfiguration() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDeviceConfiguration_GetUltrasoundConfiguration(swigCPtr);
    // Owning wrapper: disposing it deletes the native object this call returned.
    IUltrasoundConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IUltrasoundConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IGpioConnectorCollection GetGpioConnectorCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDeviceConfiguration_GetGpioConnectorCollection(swigCPtr);
    IGpioConnectorCollection ret = (cPtr == IntPtr.Zero) ? null : new IGpioConnectorCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetDeviceName() {
    // The other string getters receive a string directly. This one receives a raw pointer and
    // reads it as a null-terminated UTF-16 string, and a zero pointer yields null.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IDeviceConfiguration_GetDeviceName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDeviceName(string name) {
    // Any error the native setter records for this name surfaces through the pending-exception
    // check on the next line.
    StorageSWIGPINVOKE.IDeviceConfiguration_SetDeviceName(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IDeviceInfo.Platform GetPlatform() {
    int ret = StorageSWIGPINVOKE.IDeviceConfiguration_GetPlatform(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    // The cast does not validate. A native value outside IDeviceInfo.Platform comes back as an
    // unnamed enum value.
    return (IDeviceInfo.Platform)ret;
  }

  public virtual IDeviceInfo.Model GetModel() {
    int ret = StorageSWIGPINVOKE.IDeviceConfiguration_GetModel(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (IDeviceInfo.Model)ret;
  }

  public virtual string GetSerialNumber() {
    string ret = StorageSWIGPINVOKE.IDeviceConfiguration_GetSerialNumber(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
