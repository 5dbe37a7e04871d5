/*
 * Wraps a native digital filter description and exposes its type, its low and high cut-off
 * frequencies and its characteristic. The nested Type and Characteristic enumerations name the
 * integers that native code returns. Ownership, disposal and native error propagation follow the
 * same pattern as the other wrappers in this namespace.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDigitalBandPassFilter : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When set, Dispose deletes the native filter object. Dispose clears it before the delete.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IDigitalBandPassFilter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDigitalBandPassFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDigitalBandPassFilter() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDigitalBandPassFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

/// <summary>
/// Implicit values: None = 0, LowPass = 1, HighPass = 2, BandPass = 3. These match the integers
/// that GetFilterType casts.
/// </summary>
public enum Type {
  None,
  LowPass,
  HighPass,
  BandPass
}

/// <summary>
/// None = 0 and TimeOfFlightDiffraction = 1, as read by GetCharacteristic.
/// </summary>
public enum Characteristic {
  None,
  TimeOfFlightDiffraction
}

  public virtual IDigitalBandPassFilter.Type GetFilterType() {
    int ret = StorageSWIGPINVOKE.IDigitalBandPassFilter_GetFilterType(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    // The cast accepts any int, including values without a named member.
    return (IDigitalBandPassFilter.Type)ret;
  }

  public virtual double GetLowCutOffFrequency() {
    // The frequency comes straight from native code as a double. No unit conversion or validation
    // happens here.
    double ret = StorageSWIGPINVOKE.IDigitalBandPassFilter_GetLowCutOffFrequency(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetHighCutOffFrequency() {
    double ret = StorageSWIGPINVOKE.IDigitalBandPassFilter_GetHighCutOffFrequency(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitalBandPassFilter.Characteristic GetCharacteristic() {
    int ret = StorageSWIGPINVOKE.IDigitalBandPassFilter_GetCharacteristic(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (IDigitalBandPassFilter.Characteristic)ret;
  }

}

}
