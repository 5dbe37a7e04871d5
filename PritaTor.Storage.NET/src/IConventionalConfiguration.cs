/*
 * Exposes a native conventional-configuration object to .NET. Each getter and setter forwards to a
 * StorageSWIGPINVOKE entry point with the stored native handle. Methods returning child objects
 * (digitizing and pulsing settings, gate configurations, TCG, calibration states) wrap the
 * returned pointer in a new owning wrapper. After every native call the pending-exception slot is
 * checked and any stored exception is rethrown, so native errors surface as managed exceptions.
 * This class and its IConfiguration base each keep their own handle. Dispose releases this level's
 * handle before the base's, and any later call passes a zero handle to the native side.
 */
namespace PritaTor.Storage.NET
{
    using global::System;



    public class IConventionalConfiguration : IConfiguration
    {
        /// <summary>
        /// Native pointer for this object at this class's type. The HandleRef ties the pointer to
        /// this wrapper, so the wrapper stays reachable for the duration of each native call that
        /// receives it.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True while this wrapper must delete its native object. It is kept apart from the base
        /// class's own flag, which the constructor always sets to true.
        /// </summary>
        private bool swigCMemOwnDerived;

        /// <summary>
        /// The base receives the pointer converted by the upcast entry point with ownership true,
        /// while this level records the caller's cMemoryOwn. For example, constructing with (p,
        /// false) still lets the base release its upcast handle on Dispose, but
        /// delete_IConventionalConfiguration is never called.
        /// </summary>
        internal IConventionalConfiguration(global::System.IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IConventionalConfiguration_SWIGSmartPtrUpcast(cPtr), true)
        {
            swigCMemOwnDerived = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(IConventionalConfiguration obj)
        {
            // A null wrapper yields a handle holding IntPtr.Zero rather than throwing, so null can
            // be passed through to native entry points.
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~IConventionalConfiguration()
        {
            Dispose();
        }

        public override void Dispose()
        {
            // The lock serialises Dispose calls, including one from the finalizer thread, around
            // the check-and-delete sequence.
            lock (this)
            {
                if (swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    if (swigCMemOwnDerived)
                    {
                        // The flag is cleared before the delete, so a repeated Dispose finds
                        // nothing left to release.
                        swigCMemOwnDerived = false;
                        StorageSWIGPINVOKE.delete_IConventionalConfiguration(swigCPtr);
                    }
                    // Zeroing the handle makes later Dispose calls skip this block; methods called
                    // afterwards pass a zero pointer to the native side.
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                // Finalization is suppressed once disposed, and then the base releases its own
                // upcast handle.
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

  public virtual void SetVelocity(double velocity) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetVelocity(swigCPtr, velocity);
    // The pending-exception slot is read after the native call returns, and a stored exception is
    // rethrown here; every other method in this class repeats this check.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetVelocity() {
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetVelocity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetWedgeDelay(double wedgeDelay) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetWedgeDelay(swigCPtr, wedgeDelay);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetWedgeDelay() {
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetWedgeDelay(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDigitizingDelay(double digitizingDelay) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetDigitizingDelay(swigCPtr, digitizingDelay);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetDigitizingDelay() {
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetDigitizingDelay(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetExitPoint(double exitPoint) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetExitPoint(swigCPtr, exitPoint);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetExitPoint() {
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetExitPoint(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The firing order travels as an unsigned 32-bit value, so a negative order cannot be expressed
  /// from this side.
  /// </summary>
  public virtual void SetFiringOrder(uint firingOrder) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetFiringOrder(swigCPtr, firingOrder);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual uint GetFiringOrder() {
    uint ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetFiringOrder(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetReferenceAmplitude(double referenceAmplitude) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetReferenceAmplitude(swigCPtr, referenceAmplitude);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetReferenceAmplitude() {
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetReferenceAmplitude(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetGain(double gain) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetGain(swigCPtr, gain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetGain() {
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetGain(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDigitizingLength(double digitizingLength) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetDigitizingLength(swigCPtr, digitizingLength);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetDigitizingLength() {
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetDigitizingLength(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetRecurrence(double recurence) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetRecurrence(swigCPtr, recurence);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetRecurrence() {
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetRecurrence(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitizingSettings GetDigitizingSettings() {
    IntPtr cPtr = StorageSWIGPINVOKE.IConventionalConfiguration_GetDigitizingSettings(swigCPtr);
    // A zero native pointer becomes null. Any other pointer is wrapped in a new owning
    // IDigitizingSettings, so each call returns a distinct wrapper whose Dispose releases that
    // native reference.
    IDigitizingSettings ret = (cPtr == IntPtr.Zero) ? null : new IDigitizingSettings(cPtr, true);
    // The wrapper is built before the exception check. If an exception is pending, the new wrapper
    // is never returned and its release is left to the finalizer.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IPulsingSettings GetPulsingSettings() {
    IntPtr cPtr = StorageSWIGPINVOKE.IConventionalConfiguration_GetPulsingSettings(swigCPtr);
    IPulsingSettings ret = (cPtr == IntPtr.Zero) ? null : new IPulsingSettings(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IGateConfigurationCollection GetGateConfigurations() {
    IntPtr cPtr = StorageSWIGPINVOKE.IConventionalConfiguration_GetGateConfigurations(swigCPtr);
    // Same null-or-new-owning-wrapper rule as the settings getters; two calls give two independent
    // collection wrappers.
    IGateConfigurationCollection ret = (cPtr == IntPtr.Zero) ? null : new IGateConfigurationCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ITcg GetTcg() {
    IntPtr cPtr = StorageSWIGPINVOKE.IConventionalConfiguration_GetTcg(swigCPtr);
    // A zero pointer yields null, so callers must handle a missing TCG object.
    ITcg ret = (cPtr == IntPtr.Zero) ? null : new ITcg(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetRefractedAngle() {
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetRefractedAngle(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetRefractedAngle(double refractedAngle) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetRefractedAngle(swigCPtr, refractedAngle);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ICalibrationStates GetCalibrationStates() {
    IntPtr cPtr = StorageSWIGPINVOKE.IConventionalConfiguration_GetCalibrationStates(swigCPtr);
    ICalibrationStates ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationStates(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AmplitudeScalingRange GetAmplitudeScalingRange() {
    // The native side returns the enum as an int. The cast does not check that the value is a
    // defined AmplitudeScalingRange member, so an unknown number comes back unchanged.
    int ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetAmplitudeScalingRange(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (AmplitudeScalingRange)ret;
  }

  public virtual void SetAmplitudeScalingRange(AmplitudeScalingRange amplitudeScalingRange) {
    // The enum is sent as its underlying int value.
    StorageSWIGPINVOKE.IConventionalConfiguration_SetAmplitudeScalingRange(swigCPtr, (int)amplitudeScalingRange);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetAmplitudeScalingRangeEx() {
    // Carries the scaling range as a double instead of the AmplitudeScalingRange enum, through its
    // own native getter.
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetAmplitudeScalingRangeEx(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetAmplitudeScalingRangeEx(double amplitudeScalingRange) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetAmplitudeScalingRangeEx(swigCPtr, amplitudeScalingRange);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetAnalysisGain(double gain) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetAnalysisGain(swigCPtr, gain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetAnalysisGain() {
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetAnalysisGain(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetAscanDataAmplitudeMultiplierFactor() {
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetAscanDataAmplitudeMultiplierFactor(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetAscanDataAmplitudeMultiplierFactor(double multiplierFactor) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetAscanDataAmplitudeMultiplierFactor(swigCPtr, multiplierFactor);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool HasReferenceGain() {
    // HasReferenceGain is overloaded. Without an argument it reads the flag through the __SWIG_0
    // entry point; with a bool it sets the flag through __SWIG_1.
    bool ret = StorageSWIGPINVOKE.IConventionalConfiguration_HasReferenceGain__SWIG_0(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void HasReferenceGain(bool hasRefGain) {
    StorageSWIGPINVOKE.IConventionalConfiguration_HasReferenceGain__SWIG_1(swigCPtr, hasRefGain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetReferenceGain() {
    double ret = StorageSWIGPINVOKE.IConventionalConfiguration_GetReferenceGain(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetReferenceGain(double refGain) {
    StorageSWIGPINVOKE.IConventionalConfiguration_SetReferenceGain(swigCPtr, refGain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

    }

}
