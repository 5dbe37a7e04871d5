/*
 * Forwards get and set calls for a filter configuration to native code. It covers a digital
 * band-pass filter object, a smoothing filter value, and a separate switch that turns smoothing on
 * or off. Each call rethrows any exception native code left pending, and an owned native object is
 * deleted once on Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {
public class IFilterSettings : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native settings object.
  /// </summary>
  internal IFilterSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFilterSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFilterSettings() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IFilterSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IDigitalBandPassFilter GetDigitalBandPassFilter() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFilterSettings_GetDigitalBandPassFilter(swigCPtr);
    // A zero pointer gives null. Any other pointer becomes a new wrapper on each call that owns
    // the pointer and deletes it when disposed.
    IDigitalBandPassFilter ret = (cPtr == IntPtr.Zero) ? null : new IDigitalBandPassFilter(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDigitalBandPassFilter(IDigitalBandPassFilter digitalBandPassFilter) {
    // Only the handle is passed. The argument keeps its own ownership flag, and a null argument
    // sends a zero handle.
    StorageSWIGPINVOKE.IFilterSettings_SetDigitalBandPassFilter(swigCPtr, IDigitalBandPassFilter.getCPtr(digitalBandPassFilter));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetSmoothingFilter() {
    double ret = StorageSWIGPINVOKE.IFilterSettings_GetSmoothingFilter(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value and the on/off state go through separate native functions: this one for the value,
  /// and EnableSmoothingFilter for the switch.
  /// </summary>
  public virtual void SetSmoothingFilter(double smoothingFilter) {
    StorageSWIGPINVOKE.IFilterSettings_SetSmoothingFilter(swigCPtr, smoothingFilter);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void EnableSmoothingFilter(bool doEnable) {
    StorageSWIGPINVOKE.IFilterSettings_EnableSmoothingFilter(swigCPtr, doEnable);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the switch through its own native function, separate from GetSmoothingFilter.
  /// </summary>
  public virtual bool IsSmoothingFilterEnabled() {
    bool ret = StorageSWIGPINVOKE.IFilterSettings_IsSmoothingFilterEnabled(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
