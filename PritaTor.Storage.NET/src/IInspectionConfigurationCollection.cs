/*
 * Wraps a native list of inspection configurations that can be counted, read by index, added to
 * and removed from by index. One Add attaches an existing configuration by its handle; the other
 * creates one from a raw trigger value and a rate and returns it as an owning wrapper.
 * FindConfiguration searches by name and picks the concrete wrapper type from the native
 * configuration type tag. Every call rethrows an error the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class IInspectionConfigurationCollection : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IInspectionConfigurationCollection(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IInspectionConfigurationCollection obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInspectionConfigurationCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IInspectionConfigurationCollection(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IInspectionConfigurationCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IInspectionConfiguration GetConfiguration(uint index) {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IInspectionConfigurationCollection_GetConfiguration__SWIG_0(swigCPtr, index);
    IInspectionConfiguration ret = (cPtr == global::System.IntPtr.Zero) ? null : new IInspectionConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Add(IInspectionConfiguration inspectionConfiguration) {
    // The configuration is passed by handle through getCPtr, so a null argument reaches the native
    // side as a zero pointer; the argument wrapper's own ownership flag is left unchanged.
    StorageSWIGPINVOKE.IInspectionConfigurationCollection_Add__SWIG_0(swigCPtr, IInspectionConfiguration.getCPtr(inspectionConfiguration));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Remove(uint index) {
    StorageSWIGPINVOKE.IInspectionConfigurationCollection_Remove(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// trigger is a plain int, so a FiringTrigger value must be cast by the caller, as in
  /// Add((int)trigger, rate). The new configuration comes back as a wrapper that owns it.
  /// </summary>
  public virtual IInspectionConfiguration Add(int trigger, double acquisitionRate) {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IInspectionConfigurationCollection_Add__SWIG_1(swigCPtr, trigger, acquisitionRate);
    IInspectionConfiguration ret = (cPtr == global::System.IntPtr.Zero) ? null : new IInspectionConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConfiguration FindConfiguration(string configName) {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IInspectionConfigurationCollection_FindConfiguration__SWIG_0(swigCPtr, configName);
    // The pending error is checked before the type lookup, so a failed search never goes on to
    // query the type of its result.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if (cPtr == global::System.IntPtr.Zero)
      return null;
    // For example, a tag of ConfigurationType.PhasedArray returns an IPhasedArrayConfiguration,
    // Unknown throws InvalidCastException, and a tag outside the listed cases returns null. Each
    // wrapper is built with cMemoryOwn false, so disposing it never deletes the native
    // configuration.
    switch ((ConfigurationType)StorageSWIGPINVOKE.GetConfigType(new HandleRef(null, cPtr))) {
      case ConfigurationType.Conventional:
        return new IConventionalConfiguration(cPtr, false);
      case ConfigurationType.PhasedArray:
        return new IPhasedArrayConfiguration(cPtr, false);
      case ConfigurationType.TotalFocusingMethod:
        return new ITotalFocusingMethodConfiguration(cPtr, false);
      case ConfigurationType.Unknown:
        throw new global::System.InvalidCastException("Bad cast of configuration type.");
      default:
        return null;
    }
  }

}
}
