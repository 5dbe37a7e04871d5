/*
 * Manages a native list of configurations. Configurations can be counted, looked up by index or
 * method name, added one per inspection method kind, and removed by index or name. Lookups read
 * the native type tag and build IConventionalConfiguration, IPhasedArrayConfiguration or
 * ITotalFocusingMethodConfiguration without taking ownership. Add methods instead return wrappers
 * that own their native objects. Every call rethrows any exception the native side queued.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class IConfigurationCollection : IDisposable {
  /// <summary>
  /// Ownership flag for the native list; Dispose deletes it only when this is true.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IConfigurationCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IConfigurationCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConfigurationCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IConfigurationCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    // The count is read from the native list on each call.
    uint ret = StorageSWIGPINVOKE.IConfigurationCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConfiguration GetConfiguration(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IConfigurationCollection_GetConfiguration__SWIG_0(swigCPtr, index);
    // The exception is checked before the type tag is read, so a failed lookup never reaches
    // GetConfigType.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if (cPtr == IntPtr.Zero)
      return null;

    // Wrappers are built with ownership false, so disposing a looked-up configuration does not
    // delete it from the native side. For example, a PhasedArray tag returns an
    // IPhasedArrayConfiguration over the same pointer.
    switch ((ConfigurationType)StorageSWIGPINVOKE.GetConfigType(new HandleRef(null, cPtr))) {
      case PritaTor.Storage.NET.ConfigurationType.Conventional:
        return new IConventionalConfiguration(cPtr, false);
      case PritaTor.Storage.NET.ConfigurationType.PhasedArray:
        return new IPhasedArrayConfiguration(cPtr, false);
      case PritaTor.Storage.NET.ConfigurationType.TotalFocusingMethod:
        return new ITotalFocusingMethodConfiguration(cPtr, false);
      // Unknown throws InvalidCastException; a tag outside the listed members returns null.
      case PritaTor.Storage.NET.ConfigurationType.Unknown:
        throw new InvalidCastException("Bad cast of configuration type.");
      default:
        return null;
    }
  }

  public virtual IConfiguration FindConfiguration(string methodName) {
    IntPtr cPtr = StorageSWIGPINVOKE.IConfigurationCollection_FindConfiguration__SWIG_0(swigCPtr, methodName);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    // A zero result, such as when nothing is found for methodName, returns null before the type
    // tag is read.
    if (cPtr == IntPtr.Zero)
      return null;

    // Same tag-to-subclass mapping as GetConfiguration, again without ownership.
    switch ((ConfigurationType)StorageSWIGPINVOKE.GetConfigType(new HandleRef(null, cPtr))) {
      case PritaTor.Storage.NET.ConfigurationType.Conventional:
        return new IConventionalConfiguration(cPtr, false);
      case PritaTor.Storage.NET.ConfigurationType.PhasedArray:
        return new IPhasedArrayConfiguration(cPtr, false);
      case PritaTor.Storage.NET.ConfigurationType.TotalFocusingMethod:
        return new ITotalFocusingMethodConfiguration(cPtr, false);
      case PritaTor.Storage.NET.ConfigurationType.Unknown:
        throw new InvalidCastException("Bad cast of configuration type.");
      default:
        return null;
    }
  }

  public virtual IConventionalConfiguration AddConventional(IInspectionMethodConventional inspectionMethod) {
    // A null inspectionMethod reaches native code as a zero handle. Unlike the lookups, the
    // returned configuration owns its native object, so disposing it calls the native delete.
    IntPtr cPtr = StorageSWIGPINVOKE.IConfigurationCollection_AddConventional(swigCPtr, IInspectionMethodConventional.getCPtr(inspectionMethod));
    IConventionalConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IConventionalConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IPhasedArrayConfiguration AddPhasedArray(IInspectionMethodPhasedArray inspectionMethod) {
    IntPtr cPtr = StorageSWIGPINVOKE.IConfigurationCollection_AddPhasedArray(swigCPtr, IInspectionMethodPhasedArray.getCPtr(inspectionMethod));
    IPhasedArrayConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IPhasedArrayConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ITotalFocusingMethodConfiguration AddTotalFocusingMethod(IInspectionMethodTotalFocusing inspectionMethod) {
    IntPtr cPtr = StorageSWIGPINVOKE.IConfigurationCollection_AddTotalFocusingMethod(swigCPtr, IInspectionMethodTotalFocusing.getCPtr(inspectionMethod));
    ITotalFocusingMethodConfiguration ret = (cPtr == IntPtr.Zero) ? null : new ITotalFocusingMethodConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void RemoveConfiguration(uint index) {
    // Removal by index and removal by name use separate native entry points; invalid input is
    // reported only through a queued native exception.
    StorageSWIGPINVOKE.IConfigurationCollection_RemoveConfiguration__SWIG_0(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void RemoveConfiguration(string name) {
    StorageSWIGPINVOKE.IConfigurationCollection_RemoveConfiguration__SWIG_1(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  private HandleRef swigCPtr;
}

}
