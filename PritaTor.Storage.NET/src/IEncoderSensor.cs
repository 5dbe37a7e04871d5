/*
 * Wraps a native encoder sensor and exposes its name, its distance resolution and the two pins for
 * phases A and B. Pin getters build new IPin wrappers that own the returned pointers, while
 * setters pass the caller's IPin handle without changing its ownership. As in the other wrappers,
 * each native call is followed by a check that rethrows a pending exception, and Dispose deletes
 * the native sensor only when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IEncoderSensor : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IEncoderSensor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEncoderSensor obj) {
    // IEncoderConfigurationCollection.Add reads a sensor's pointer through this method, so a null
    // or disposed sensor is passed there as a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEncoderSensor() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IEncoderSensor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IEncoderSensor_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetDistanceResolution() {
    double ret = StorageSWIGPINVOKE.IEncoderSensor_GetDistanceResolution(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDistanceResolution(double resolution) {
    StorageSWIGPINVOKE.IEncoderSensor_SetDistanceResolution(swigCPtr, resolution);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IPin GetPhaseAPin() {
    IntPtr cPtr = StorageSWIGPINVOKE.IEncoderSensor_GetPhaseAPin(swigCPtr);
    // Each call returns a separate owning IPin, or null when the native pin pointer is zero;
    // disposing that IPin deletes the native pin.
    IPin ret = (cPtr == IntPtr.Zero) ? null : new IPin(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPhaseAPin(IPin phaseAPin) {
    // IPin.getCPtr turns a null pin into a zero handle, so a null argument reaches the native
    // setter as a zero pointer.
    StorageSWIGPINVOKE.IEncoderSensor_SetPhaseAPin(swigCPtr, IPin.getCPtr(phaseAPin));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IPin GetPhaseBPin() {
    IntPtr cPtr = StorageSWIGPINVOKE.IEncoderSensor_GetPhaseBPin(swigCPtr);
    IPin ret = (cPtr == IntPtr.Zero) ? null : new IPin(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPhaseBPin(IPin phaseBPin) {
    StorageSWIGPINVOKE.IEncoderSensor_SetPhaseBPin(swigCPtr, IPin.getCPtr(phaseBPin));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
