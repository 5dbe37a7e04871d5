/*
 * Wraps native time settings: A-scan compression, A-scan and TCG synchronization modes, sampling
 * decimation, sampling resolution and C-scan interpolation. Enum values cross the native boundary
 * as plain ints and are converted by cast in both directions. Most setters return an owning
 * IAdjustedParameterCollection wrapper, or null when native code returns a zero pointer.
 * SetCscanInterpolationFactor returns nothing.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITimeSettings : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ITimeSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITimeSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITimeSettings() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ITimeSettings(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip both branches; a wrapper built with
        // cMemoryOwn false reaches this line without deleting anything.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int GetAscanCompressionFactor() {
    int ret = StorageSWIGPINVOKE.ITimeSettings_GetAscanCompressionFactor(swigCPtr);
    // The pending-exception check runs only after the native call returns; if a native error is
    // rethrown, the returned int is discarded.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAdjustedParameterCollection SetAscanCompressionFactor(int compressionFactor) {
    IntPtr cPtr = StorageSWIGPINVOKE.ITimeSettings_SetAscanCompressionFactor(swigCPtr, compressionFactor);
    // Each setter call builds a separate collection wrapper, which deletes its own native object
    // when disposed or finalized.
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ITimeSettings.AscanSynchroMode GetAscanSynchroMode() {
    int ret = StorageSWIGPINVOKE.ITimeSettings_GetAscanSynchroMode(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    // The cast is unchecked: an int from native code other than 0 or 1 still becomes an
    // AscanSynchroMode value without a name, and no exception is raised.
    return (ITimeSettings.AscanSynchroMode)ret;
  }

  public virtual IAdjustedParameterCollection SetAscanSynchroMode(ITimeSettings.AscanSynchroMode ascanSynchroMode) {
    IntPtr cPtr = StorageSWIGPINVOKE.ITimeSettings_SetAscanSynchroMode(swigCPtr, (int)ascanSynchroMode);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ITimeSettings.SamplingDecimationFactor GetSamplingDecimationFactor() {
    int ret = StorageSWIGPINVOKE.ITimeSettings_GetSamplingDecimationFactor(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (ITimeSettings.SamplingDecimationFactor)ret;
  }

  public virtual IAdjustedParameterCollection SetSamplingDecimationFactor(ITimeSettings.SamplingDecimationFactor samplingDecimationFactor) {
    // The enum's underlying value is the factor itself, so SamplingDecimationFactor.Eight sends 8
    // to native code.
    IntPtr cPtr = StorageSWIGPINVOKE.ITimeSettings_SetSamplingDecimationFactor(swigCPtr, (int)samplingDecimationFactor);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetAscanSamplingResolution() {
    // The resolution has no setter in this class; it is only read.
    double ret = StorageSWIGPINVOKE.ITimeSettings_GetAscanSamplingResolution(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ITimeSettings.TCGSynchroMode GetTCGSynchroMode() {
    int ret = StorageSWIGPINVOKE.ITimeSettings_GetTCGSynchroMode(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (ITimeSettings.TCGSynchroMode)ret;
  }

  public virtual IAdjustedParameterCollection SetTCGSynchroMode(ITimeSettings.TCGSynchroMode tcgSynchroMode) {
    IntPtr cPtr = StorageSWIGPINVOKE.ITimeSettings_SetTCGSynchroMode(swigCPtr, (int)tcgSynchroMode);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ITimeSettings.CscanInterpolationFactor GetCscanInterpolationFactor() {
    int ret = StorageSWIGPINVOKE.ITimeSettings_GetCscanInterpolationFactor(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (ITimeSettings.CscanInterpolationFactor)ret;
  }

  public virtual void SetCscanInterpolationFactor(ITimeSettings.CscanInterpolationFactor cscanInterpolationFactor) {
    // Unlike the other setters here, nothing comes back to report adjusted parameters.
    StorageSWIGPINVOKE.ITimeSettings_SetCscanInterpolationFactor(swigCPtr, (int)cscanInterpolationFactor);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Underlying values equal the factor, powers of two from 1 through 64; for example, ThirtyTwo is
  /// 32.
  /// </summary>
  public enum SamplingDecimationFactor {
    One = 1,
    Two = 2,
    Four = 4,
    Eight = 8,
    Sixteen = 16,
    ThirtyTwo = 32,
    SixtyFour = 64
  }

  /// <summary>
  /// Only factors 1 and 4 are named; casting any other int gives an unnamed value.
  /// </summary>
  public enum CscanInterpolationFactor {
    One = 1,
    Four = 4
  }

  /// <summary>
  /// With no explicit values, Absolute is 0 and RelativeGateSynchro is 1; these are the ints
  /// exchanged with native code.
  /// </summary>
  public enum AscanSynchroMode {
    Absolute,
    RelativeGateSynchro
  }

  /// <summary>
  /// RelativeAscanSynchro is 0 and RelativeGateSynchro is 1.
  /// </summary>
  public enum TCGSynchroMode {
    RelativeAscanSynchro,
    RelativeGateSynchro
  }

}

}
