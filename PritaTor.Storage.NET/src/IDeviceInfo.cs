/*
 * A read-only managed view of a native device-information object: network address, serial number,
 * platform, model, version and name. It also defines the Platform and Model enumerations used by
 * the device-configuration classes for their results and Add arguments. Each getter forwards to
 * StorageSWIGPINVOKE and rethrows any native error recorded during the call.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDeviceInfo : IDisposable {
  /// <summary>
  /// Native pointer for this object. After Dispose it is zero.
  /// </summary>
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IDeviceInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDeviceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDeviceInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDeviceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

/// <summary>
/// The enumerators take implicit values 0 through 3 in declaration order. Native integers cast to
/// this type depend on that order, so inserting or reordering members changes how every result is
/// read.
/// </summary>
public enum Platform {
  FocusPx,
  FocusPxETO0366,
  OmniScanX3,
  OmniScanMX2
}

/// <summary>
/// The explicit values are the integers exchanged with native code. For example, a native 4 casts
/// to PA32x128. Unknown = 0 is also default(Model).
/// </summary>
public enum Model {
  Unknown = 0,
  UT4 = 1,
  PA16x64 = 2,
  PA16x128 = 3,
  PA32x128 = 4,
  PA64x128 = 5
}

  public virtual string GetAddressIPv4() {
    // The IPv4 address arrives already as a managed string. No parsing happens here.
    string ret = StorageSWIGPINVOKE.IDeviceInfo_GetAddressIPv4(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetSerialNumber() {
    string ret = StorageSWIGPINVOKE.IDeviceInfo_GetSerialNumber(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDeviceInfo.Platform GetPlatform() {
    int ret = StorageSWIGPINVOKE.IDeviceInfo_GetPlatform(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (IDeviceInfo.Platform)ret;
  }

  public virtual IDeviceInfo.Model GetModel() {
    int ret = StorageSWIGPINVOKE.IDeviceInfo_GetModel(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast without checking that it is defined in Model.
    return (IDeviceInfo.Model)ret;
  }

  public virtual string GetVersion() {
    string ret = StorageSWIGPINVOKE.IDeviceInfo_GetVersion(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetName() {
    string ret = StorageSWIGPINVOKE.IDeviceInfo_GetName(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
