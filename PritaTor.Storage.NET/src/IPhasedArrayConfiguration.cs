/*
 * Wraps a native phased-array configuration object and forwards each getter and setter to a
 * matching StorageSWIGPINVOKE entry point on swigCPtr. Every call follows the same pattern: it
 * calls the native entry, then checks SWIGPendingException.Pending and rethrows the error the
 * native side recorded, so a failed native call surfaces as a .NET exception in the calling
 * method. Methods that return objects (beams, pulsing, digitizing, calibration and thickness
 * settings) wrap the returned pointer in a new owning wrapper, or return null for a zero pointer.
 * Each instance holds two handles, its own in swigCPtr and an upcast one in the IConfiguration
 * base, and Dispose releases the derived handle before the base one.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IPhasedArrayConfiguration : IConfiguration {
  /// <summary>
  /// Handle to the native object as this derived type, separate from the upcast handle the base
  /// keeps. It is zeroed after release, so a second Dispose finds nothing to free.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose whether it must delete the derived native object. It is cleared before the
  /// delete call, so a repeated Dispose or a later finalizer run cannot delete twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always receives the upcast pointer with ownership true, whatever cMemoryOwn says.
  /// Only deletion of the derived pointer follows the caller's flag, and the upcast is computed
  /// from cPtr before swigCPtr is set.
  /// </summary>
  internal IPhasedArrayConfiguration(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IPhasedArrayConfiguration_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null reference becomes a zero handle
  /// instead of throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(IPhasedArrayConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~IPhasedArrayConfiguration() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance serializes Dispose calls, so the finalizer and an explicit call
    // cannot both reach the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IPhasedArrayConfiguration(swigCPtr);
        }
        // The handle is zeroed even when it was not owned, so any later method call passes a zero
        // handle to native.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base release comes last and inside the same lock, so the derived native object is
      // deleted before the base drops its upcast reference.
      base.Dispose();
    }
  }

  public virtual uint GetBeamCount() {
    uint ret = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetBeamCount(swigCPtr);
    // The pending check runs only after the native call returns, and ret is discarded when the
    // error is rethrown.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is forwarded without any check against GetBeamCount at this level.
  /// </summary>
  public virtual IPhasedArrayBeamConfiguration GetBeam(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetBeam(swigCPtr, index);
    // The owning wrapper is built before the pending check. If an error is pending, the wrapper is
    // abandoned and its finalizer later disposes it.
    IPhasedArrayBeamConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IPhasedArrayBeamConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the new beam as an owning wrapper, or null when the native call returns a zero
  /// pointer.
  /// </summary>
  public virtual IPhasedArrayBeamConfiguration AddBeam() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayConfiguration_AddBeam(swigCPtr);
    IPhasedArrayBeamConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IPhasedArrayBeamConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is forwarded unchecked, and a pending native error becomes an exception.
  /// </summary>
  public virtual void RemoveBeam(uint index) {
    StorageSWIGPINVOKE.IPhasedArrayConfiguration_RemoveBeam(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetVelocity() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetVelocity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetVelocity(double velocity) {
    StorageSWIGPINVOKE.IPhasedArrayConfiguration_SetVelocity(swigCPtr, velocity);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetWedgeDelay() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetWedgeDelay(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetWedgeDelay(double wedgeDelay) {
    StorageSWIGPINVOKE.IPhasedArrayConfiguration_SetWedgeDelay(swigCPtr, wedgeDelay);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetReferenceAmplitude() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetReferenceAmplitude(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetReferenceAmplitude(double referenceAmplitude) {
    StorageSWIGPINVOKE.IPhasedArrayConfiguration_SetReferenceAmplitude(swigCPtr, referenceAmplitude);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetGain() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetGain(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetGain(double gain) {
    StorageSWIGPINVOKE.IPhasedArrayConfiguration_SetGain(swigCPtr, gain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call builds a fresh owning wrapper, so two calls give two distinct .NET objects that are
  /// each disposed on their own.
  /// </summary>
  public virtual IPulsingSettings GetPulsingSettings() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetPulsingSettings(swigCPtr);
    IPulsingSettings ret = (cPtr == IntPtr.Zero) ? null : new IPulsingSettings(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitizingSettings GetDigitizingSettings() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetDigitizingSettings(swigCPtr);
    IDigitizingSettings ret = (cPtr == IntPtr.Zero) ? null : new IDigitizingSettings(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICalibrationStates GetCalibrationStates() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetCalibrationStates(swigCPtr);
    ICalibrationStates ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationStates(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast to the enum without validation. A value with no matching member still
  /// converts and comes back as an unnamed AmplitudeScalingRange value.
  /// </summary>
  public virtual AmplitudeScalingRange GetAmplitudeScalingRange() {
    int ret = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetAmplitudeScalingRange(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (AmplitudeScalingRange)ret;
  }

  public virtual void SetAmplitudeScalingRange(AmplitudeScalingRange amplitudeScalingRange) {
    // The enum travels to native as its underlying int value.
    StorageSWIGPINVOKE.IPhasedArrayConfiguration_SetAmplitudeScalingRange(swigCPtr, (int)amplitudeScalingRange);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void MergeBuffer(bool merge) {
    StorageSWIGPINVOKE.IPhasedArrayConfiguration_MergeBuffer(swigCPtr, merge);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsBufferMerged() {
    bool ret = StorageSWIGPINVOKE.IPhasedArrayConfiguration_IsBufferMerged(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IThicknessSettings GetThicknessSettings() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetThicknessSettings(swigCPtr);
    IThicknessSettings ret = (cPtr == IntPtr.Zero) ? null : new IThicknessSettings(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Double-valued counterpart of GetAmplitudeScalingRange. The two read through separate native
  /// entries, and nothing here keeps them consistent.
  /// </summary>
  public virtual double GetAmplitudeScalingRangeEx() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetAmplitudeScalingRangeEx(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetAmplitudeScalingRangeEx(double amplitudeScalingRange) {
    StorageSWIGPINVOKE.IPhasedArrayConfiguration_SetAmplitudeScalingRangeEx(swigCPtr, amplitudeScalingRange);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Analysis gain is set through its own native entry, apart from SetGain and SetReferenceGain.
  /// </summary>
  public virtual void SetAnalysisGain(double gain) {
    StorageSWIGPINVOKE.IPhasedArrayConfiguration_SetAnalysisGain(swigCPtr, gain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetAnalysisGain() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetAnalysisGain(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetAscanDataAmplitudeMultiplierFactor() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetAscanDataAmplitudeMultiplierFactor(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetAscanDataAmplitudeMultiplierFactor(double multiplierFactor) {
    StorageSWIGPINVOKE.IPhasedArrayConfiguration_SetAscanDataAmplitudeMultiplierFactor(swigCPtr, multiplierFactor);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// HasReferenceGain is overloaded: the parameterless form reads the flag and the bool form sets
  /// it. They map to the distinct native entries _SWIG_0 and _SWIG_1.
  /// </summary>
  public virtual bool HasReferenceGain() {
    bool ret = StorageSWIGPINVOKE.IPhasedArrayConfiguration_HasReferenceGain__SWIG_0(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void HasReferenceGain(bool hasRefGain) {
    StorageSWIGPINVOKE.IPhasedArrayConfiguration_HasReferenceGain__SWIG_1(swigCPtr, hasRefGain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the reference gain whatever HasReferenceGain reports, since there is no flag check here.
  /// </summary>
  public virtual double GetReferenceGain() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayConfiguration_GetReferenceGain(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetReferenceGain(double refGain) {
    StorageSWIGPINVOKE.IPhasedArrayConfiguration_SetReferenceGain(swigCPtr, refGain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
