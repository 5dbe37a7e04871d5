/*
 * Wraps a native digitizer technology configuration, giving read and write access to a single
 * pulser voltage. It also gives read access to native collections of pulser voltages, band-pass
 * filters, smoothing filters and full matrix capture configurations, plus a capabilities
 * configuration. The accessors share one pattern: pass the held handle and check for a pending
 * native exception. For pointer results they return null on zero and an owning wrapper otherwise.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDigitizerTechnologyConfiguration : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  
  internal IDigitizerTechnologyConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(IDigitizerTechnologyConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDigitizerTechnologyConfiguration() {
    Dispose();
  }

  /// <summary>
  /// Calls from the finalizer and from user code serialize on this object's monitor, so the
  /// ownership flag and handle are cleared only once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the wrapper is already disposed or was never bound, so later calls do
      // nothing except suppress finalization.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDigitizerTechnologyConfiguration(swigCPtr);
        }
        // After this, the other methods still pass the zero handle to native code on each call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual double GetPulserVoltage() {
    double ret = StorageSWIGPINVOKE.IDigitizerTechnologyConfiguration_GetPulserVoltage(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPulserVoltage(double voltage) {
    // No range check is done here; the value is passed through unchanged, and a native rejection
    // surfaces only if the native side records an exception.
    StorageSWIGPINVOKE.IDigitizerTechnologyConfiguration_SetPulserVoltage(swigCPtr, voltage);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IPulserVoltageCollection GetPulserVoltages() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizerTechnologyConfiguration_GetPulserVoltages(swigCPtr);
    IPulserVoltageCollection ret = (cPtr == IntPtr.Zero) ? null : new IPulserVoltageCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitalBandPassFilterCollection GetBandPassFilters() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizerTechnologyConfiguration_GetBandPassFilters(swigCPtr);
    IDigitalBandPassFilterCollection ret = (cPtr == IntPtr.Zero) ? null : new IDigitalBandPassFilterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISmoothingFilterCollection GetSmoothingFilters() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizerTechnologyConfiguration_GetSmoothingFilters(swigCPtr);
    ISmoothingFilterCollection ret = (cPtr == IntPtr.Zero) ? null : new ISmoothingFilterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICapabilitiesConfiguration GetCapabilitiesConfiguration() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizerTechnologyConfiguration_GetCapabilitiesConfiguration(swigCPtr);
    // The returned wrapper is marked as owner, so disposing it deletes its native object; it needs
    // its own Dispose, separate from this configuration's.
    ICapabilitiesConfiguration ret = (cPtr == IntPtr.Zero) ? null : new ICapabilitiesConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IFullMatrixCaptureConfigurationCollection GetFullMatrixCaptureConfigurations() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizerTechnologyConfiguration_GetFullMatrixCaptureConfigurations(swigCPtr);
    IFullMatrixCaptureConfigurationCollection ret = (cPtr == IntPtr.Zero) ? null : new IFullMatrixCaptureConfigurationCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
