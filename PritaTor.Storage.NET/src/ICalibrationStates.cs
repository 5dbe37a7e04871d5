/*
 * Exposes four native calibration flags: velocity, wedge delay, sensitivity and TCG. Each flag has
 * an Is getter and a setter taking a bool. Every call forwards the stored handle to
 * StorageSWIGPINVOKE and rethrows any exception the native side queued. No flag is cached on the
 * managed side, so each read goes to the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class ICalibrationStates : IDisposable {
  /// <summary>
  /// Ownership flag for the native object, checked and cleared by Dispose.
  /// </summary>
  private bool swigCMemOwnBase;

  internal ICalibrationStates(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICalibrationStates obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStates() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native states only when owned, then zeroes the handle so repeated Dispose calls do
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ICalibrationStates(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool IsVelocityCalibrated() {
    bool ret = StorageSWIGPINVOKE.ICalibrationStates_IsVelocityCalibrated(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg0 is passed straight through as the new velocity flag value.
  /// </summary>
  public virtual void VelocityCalibrated(bool arg0) {
    StorageSWIGPINVOKE.ICalibrationStates_VelocityCalibrated(swigCPtr, arg0);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsWedgeDelayCalibrated() {
    bool ret = StorageSWIGPINVOKE.ICalibrationStates_IsWedgeDelayCalibrated(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg0 is passed straight through as the new wedge delay flag value.
  /// </summary>
  public virtual void WedgeDelayCalibrated(bool arg0) {
    StorageSWIGPINVOKE.ICalibrationStates_WedgeDelayCalibrated(swigCPtr, arg0);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsSensitivityCalibrated() {
    bool ret = StorageSWIGPINVOKE.ICalibrationStates_IsSensitivityCalibrated(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg0 is passed straight through as the new sensitivity flag value.
  /// </summary>
  public virtual void SensitivityCalibrated(bool arg0) {
    StorageSWIGPINVOKE.ICalibrationStates_SensitivityCalibrated(swigCPtr, arg0);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsTCGCalibrated() {
    bool ret = StorageSWIGPINVOKE.ICalibrationStates_IsTCGCalibrated(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg0 is passed straight through as the new TCG flag value.
  /// </summary>
  public virtual void TCGCalibrated(bool arg0) {
    StorageSWIGPINVOKE.ICalibrationStates_TCGCalibrated(swigCPtr, arg0);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  private HandleRef swigCPtr;
}

}
