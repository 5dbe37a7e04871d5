/*
 * Wraps a native encoder configuration that holds a name, distance and firing resolutions, an
 * encoder type, a preset value and an inversion flag. Each of these has a get and set pair except
 * the name, which is read-only here. Each method forwards the stored handle to the matching
 * StorageSWIGPINVOKE function and then rethrows any exception left pending by that call. Dispose,
 * reached directly or from the finalizer, deletes the native object only when this wrapper owns it
 * and then zeroes the handle.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IEncoderConfiguration : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// Wrappers returned by IEncoderConfigurationCollection pass true here, which makes this object
  /// responsible for deleting the native configuration.
  /// </summary>
  internal IEncoderConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEncoderConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEncoderConfiguration() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IEncoderConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  public virtual string GetName() {
    // A zero pointer from native code gives null rather than an empty string.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IEncoderConfiguration_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetDistanceResolution() {
    double ret = StorageSWIGPINVOKE.IEncoderConfiguration_GetDistanceResolution(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDistanceResolution(double resolution) {
    StorageSWIGPINVOKE.IEncoderConfiguration_SetDistanceResolution(swigCPtr, resolution);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetFiringResolution() {
    double ret = StorageSWIGPINVOKE.IEncoderConfiguration_GetFiringResolution(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetFiringResolution(double resolution) {
    StorageSWIGPINVOKE.IEncoderConfiguration_SetFiringResolution(swigCPtr, resolution);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This hides object.GetType(). Through an IEncoderConfiguration reference it returns
  /// EncoderType, but through an object reference the System.Type of the wrapper is returned
  /// instead.
  /// </summary>
  public virtual EncoderType GetType() {
    int ret = StorageSWIGPINVOKE.IEncoderConfiguration_GetType(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (EncoderType)ret;
  }

  public virtual void SetType(EncoderType encoderType) {
    // The type crosses the boundary as an int, and GetType casts that int back with no range
    // check.
    StorageSWIGPINVOKE.IEncoderConfiguration_SetType(swigCPtr, (int)encoderType);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual uint GetPresetValue() {
    uint ret = StorageSWIGPINVOKE.IEncoderConfiguration_GetPresetValue(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPresetValue(uint preset) {
    StorageSWIGPINVOKE.IEncoderConfiguration_SetPresetValue(swigCPtr, preset);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsInverted() {
    bool ret = StorageSWIGPINVOKE.IEncoderConfiguration_IsInverted(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Invert(bool isInverted) {
    StorageSWIGPINVOKE.IEncoderConfiguration_Invert(swigCPtr, isInverted);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
