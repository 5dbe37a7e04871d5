/*
 * Reads one sample from a native ICscanData object: position, amplitude, crossing and amplitude
 * times, and flags for data presence, saturation, source sync and detection. Every getter is a
 * single native call through the held handle, followed by a check that rethrows any exception the
 * native side marked pending, so a failure surfaces as a managed exception rather than a returned
 * value. The wrapper deletes the native object on Dispose or finalization only if it was
 * constructed as its owner.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ICscanData : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ICscanData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    // HandleRef keeps this wrapper reachable for the duration of each P/Invoke call, so the
    // finalizer cannot delete the native object in the middle of a call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICscanData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICscanData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ICscanData(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls, including the one from the finalizer, skip
        // the delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The float is returned exactly as native code supplies it; no unit conversion happens here.
  /// </summary>
  public virtual float GetPosition() {
    float ret = StorageSWIGPINVOKE.ICscanData_GetPosition(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetAmplitude() {
    int ret = StorageSWIGPINVOKE.ICscanData_GetAmplitude(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool HasData() {
    bool ret = StorageSWIGPINVOKE.ICscanData_HasData(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsSaturated() {
    bool ret = StorageSWIGPINVOKE.ICscanData_IsSaturated(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsSyncedOnSource() {
    bool ret = StorageSWIGPINVOKE.ICscanData_IsSyncedOnSource(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsDetected() {
    bool ret = StorageSWIGPINVOKE.ICscanData_IsDetected(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual float GetCrossingTime() {
    float ret = StorageSWIGPINVOKE.ICscanData_GetCrossingTime(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual float GetAmplitudeTime() {
    float ret = StorageSWIGPINVOKE.ICscanData_GetAmplitudeTime(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
