/*
 * An indexed native collection of device configurations, with count, lookup, add and remove
 * operations forwarded through StorageSWIGPINVOKE. Lookup and Add return a new owning
 * IDeviceConfiguration wrapper for the native item, or null if native code returns a zero pointer.
 * Platform and model enums are passed to native code as their integer values.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDeviceConfigurationCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IDeviceConfigurationCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDeviceConfigurationCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDeviceConfigurationCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDeviceConfigurationCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    // The count is unsigned, so an empty collection reports 0 and the value is never negative.
    uint ret = StorageSWIGPINVOKE.IDeviceConfigurationCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDeviceConfiguration GetDeviceConfiguration(uint index) {
    // Managed code makes no range check here; the index goes straight to the native call, and any
    // error it records is thrown after wrapping.
    IntPtr cPtr = StorageSWIGPINVOKE.IDeviceConfigurationCollection_GetDeviceConfiguration(swigCPtr, index);
    IDeviceConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IDeviceConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDeviceConfiguration Add(string deviceName, IDeviceInfo.Platform platform, IDeviceInfo.Model model) {
    // Enum arguments are cast to int to fit the native signature. For example, Model.PA16x128 is
    // sent as 3.
    IntPtr cPtr = StorageSWIGPINVOKE.IDeviceConfigurationCollection_Add(swigCPtr, deviceName, (int)platform, (int)model);
    IDeviceConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IDeviceConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Remove(uint index) {
    // Removal is positional, and any error recorded by the native call is rethrown on the next
    // line.
    StorageSWIGPINVOKE.IDeviceConfigurationCollection_Remove(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
