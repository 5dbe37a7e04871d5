/*
 * Wraps a native gate configuration with getters and setters for its timing, threshold, flags,
 * C-scan options and detection function, plus a read-only name. Plain values cross the boundary as
 * bool, int and double. The detection function is written as two enum values cast to int and read
 * back as an owning IGateConfigurationFunction. Synchronisation settings are read and written as a
 * GateSynchroConfig. Every native call is followed by the pending-exception check, so native
 * failures become thrown exceptions.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {
public class IGateConfiguration : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IGateConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IGateConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGateConfiguration() {
    Dispose();
  }

  /// <summary>
  /// This is the same release path as the other wrappers: it deletes only when owned, then always
  /// zeroes the handle and suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IGateConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool GetAbsoluteMode() {
    bool ret = StorageSWIGPINVOKE.IGateConfiguration_GetAbsoluteMode(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetAbsoluteMode(bool enable) {
    StorageSWIGPINVOKE.IGateConfiguration_SetAbsoluteMode(swigCPtr, enable);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetLength() {
    double ret = StorageSWIGPINVOKE.IGateConfiguration_GetLength(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetLength(double length) {
    StorageSWIGPINVOKE.IGateConfiguration_SetLength(swigCPtr, length);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetDelay() {
    double ret = StorageSWIGPINVOKE.IGateConfiguration_GetDelay(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDelay(double delay) {
    StorageSWIGPINVOKE.IGateConfiguration_SetDelay(swigCPtr, delay);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int GetThreshold() {
    int ret = StorageSWIGPINVOKE.IGateConfiguration_GetThreshold(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetThreshold(int threshold) {
    StorageSWIGPINVOKE.IGateConfiguration_SetThreshold(swigCPtr, threshold);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The no-argument overload reads the flag through native entry __SWIG_0.
  /// </summary>
  public virtual bool InCycleData() {
    bool ret = StorageSWIGPINVOKE.IGateConfiguration_InCycleData__SWIG_0(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bool overload writes the flag through a separate native entry, __SWIG_1.
  /// </summary>
  public virtual void InCycleData(bool state) {
    StorageSWIGPINVOKE.IGateConfiguration_InCycleData__SWIG_1(swigCPtr, state);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null for a zero pointer. Otherwise it returns a new owning wrapper that reports the
  /// event and amplitude types set by SetFunction.
  /// </summary>
  public virtual IGateConfigurationFunction GetFunction() {
    IntPtr cPtr = StorageSWIGPINVOKE.IGateConfiguration_GetFunction(swigCPtr);
    IGateConfigurationFunction ret = (cPtr == IntPtr.Zero) ? null : new IGateConfigurationFunction(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both enums are cast to int. Any value of the enum's underlying type, whether or not it is a
  /// defined member, passes through unchanged.
  /// </summary>
  public virtual void SetFunction(EventType eventType, AmplitudeType amplitudeType) {
    StorageSWIGPINVOKE.IGateConfiguration_SetFunction(swigCPtr, (int)eventType, (int)amplitudeType);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the pointer getters, this has no null check. The wrapper is built from whatever pointer
  /// native returns and is marked as owner, so Dispose or the finalizer deletes it.
  /// </summary>
  public virtual GateSynchroConfig GetSynchroConfig() {
    GateSynchroConfig ret = new GateSynchroConfig(StorageSWIGPINVOKE.IGateConfiguration_GetSynchroConfig(swigCPtr), true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// getCPtr maps a null argument to a zero pointer, so passing null sends a null pointer to native
  /// rather than throwing here.
  /// </summary>
  public virtual void SetSynchroConfig(GateSynchroConfig synchroConfig) {
    StorageSWIGPINVOKE.IGateConfiguration_SetSynchroConfig(swigCPtr, GateSynchroConfig.getCPtr(synchroConfig));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsReserveCscanBuffer() {
    bool ret = StorageSWIGPINVOKE.IGateConfiguration_IsReserveCscanBuffer(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void ReserveCscanBuffer(bool reserve) {
    StorageSWIGPINVOKE.IGateConfiguration_ReserveCscanBuffer(swigCPtr, reserve);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// PtrToStringUni copies UTF-16 characters up to the first null character. A zero pointer from
  /// native gives null.
  /// </summary>
  public virtual string GetName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IGateConfiguration_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetCscanSamplingResolution() {
    double ret = StorageSWIGPINVOKE.IGateConfiguration_GetCscanSamplingResolution(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The resolution is forwarded as a double with no validation in this wrapper.
  /// GetCscanSamplingResolution reads it back.
  /// </summary>
  public virtual void SetCscanSamplingResolution(double resolution) {
    StorageSWIGPINVOKE.IGateConfiguration_SetCscanSamplingResolution(swigCPtr, resolution);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
