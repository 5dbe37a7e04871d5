/*
 * Wraps a native setup and hands out its inspection configurations, scan plan, signature and
 * acquisition configurations. Each comes back as a new owning wrapper around the pointer the
 * native side returns, or as null for a zero pointer. ConvertAcquisitionConfiguration passes
 * another wrapper's handle in and returns a new inspection configuration wrapper. Every call
 * checks for a pending native exception after it returns.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ISetup : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive during each native call that receives the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Read by Dispose to decide whether delete_ISetup is called; ISetupFile.GetSetup creates this
  /// class with true.
  /// </summary>
  private bool swigCMemOwnBase;

  internal ISetup(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISetup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISetup() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete and the handle is zeroed afterward, so a second Dispose
  /// or the finalizer does nothing further.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ISetup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IInspectionConfigurationCollection GetInspectionConfigurations() {
    IntPtr cPtr = StorageSWIGPINVOKE.ISetup_GetInspectionConfigurations__SWIG_0(swigCPtr);
    IInspectionConfigurationCollection ret = (cPtr == IntPtr.Zero) ? null : new IInspectionConfigurationCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IScanPlan GetScanPlan() {
    IntPtr cPtr = StorageSWIGPINVOKE.ISetup_GetScanPlan__SWIG_0(swigCPtr);
    // A new IScanPlan is built on every call; no wrapper is cached here.
    IScanPlan ret = (cPtr == IntPtr.Zero) ? null : new IScanPlan(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISignature GetSignature() {
    IntPtr cPtr = StorageSWIGPINVOKE.ISetup_GetSignature__SWIG_0(swigCPtr);
    ISignature ret = (cPtr == IntPtr.Zero) ? null : new ISignature(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IInspectionConfiguration ConvertAcquisitionConfiguration(IAcquisitionConfiguration acquisitionConfig) {
    // The argument is turned into a handle by IAcquisitionConfiguration.getCPtr and is not
    // disposed here. The result is a new IInspectionConfiguration with ownership true.
    IntPtr cPtr = StorageSWIGPINVOKE.ISetup_ConvertAcquisitionConfiguration(swigCPtr, IAcquisitionConfiguration.getCPtr(acquisitionConfig));
    IInspectionConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IInspectionConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAcquisitionConfigurationCollection GetAcquisitionConfigurations() {
    IntPtr cPtr = StorageSWIGPINVOKE.ISetup_GetAcquisitionConfigurations(swigCPtr);
    IAcquisitionConfigurationCollection ret = (cPtr == IntPtr.Zero) ? null : new IAcquisitionConfigurationCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
