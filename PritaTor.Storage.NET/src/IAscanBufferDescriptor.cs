/*
 * Describes one native A-scan buffer: the key that identifies it, its scan, index, amplitude,
 * amplitude-sampling and ultrasound axes, two refracted angles, an ultrasound velocity, a merged
 * flag and an amplitude multiplier factor. Scalar getters return the native value unchanged, after
 * checking for a pending exception. Object getters wrap each returned pointer in a new owning
 * wrapper, so every call produces a separate object to dispose, even for the same axis. A zero
 * pointer from any object getter yields null.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IAscanBufferDescriptor : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAscanBufferDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAscanBufferDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAscanBufferDescriptor() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAscanBufferDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns the plain key. GetKeyEx below returns the extended form.
  /// </summary>
  public virtual IAscanBufferKey GetKey() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAscanBufferDescriptor_GetKey(swigCPtr);
    IAscanBufferKey ret = (cPtr == IntPtr.Zero) ? null : new IAscanBufferKey(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The five axis getters share one pattern and differ only in which native axis they request. A
  /// new IDataAxis is created per call, so callers who need an axis repeatedly should keep the
  /// instance rather than call again.
  /// </summary>
  public virtual IDataAxis GetScanAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAscanBufferDescriptor_GetScanAxis(swigCPtr);
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDataAxis GetIndexAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAscanBufferDescriptor_GetIndexAxis(swigCPtr);
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDataAxis GetAmplitudeAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAscanBufferDescriptor_GetAmplitudeAxis(swigCPtr);
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDataAxis GetAmplitudeSamplingAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAscanBufferDescriptor_GetAmplitudeSamplingAxis(swigCPtr);
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDataAxis GetUltrasoundAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAscanBufferDescriptor_GetUltrasoundAxis(swigCPtr);
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The angle comes back as the native double, with no unit conversion in this wrapper.
  /// </summary>
  public virtual double GetRefractedAnglePrimaryAxis() {
    double ret = StorageSWIGPINVOKE.IAscanBufferDescriptor_GetRefractedAnglePrimaryAxis(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetRefractedAngleSecondaryAxis() {
    double ret = StorageSWIGPINVOKE.IAscanBufferDescriptor_GetRefractedAngleSecondaryAxis(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetUltrasoundVelocity() {
    double ret = StorageSWIGPINVOKE.IAscanBufferDescriptor_GetUltrasoundVelocity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native flag as a bool, with no extra interpretation here.
  /// </summary>
  public virtual bool IsBufferMerged() {
    bool ret = StorageSWIGPINVOKE.IAscanBufferDescriptor_IsBufferMerged(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper is always constructed as IAscanBufferKeyEx itself. A C# cast of it to
  /// IAscanBufferBeamKey or IAscanBufferBeamKeyCollection fails, even though those classes derive
  /// from it.
  /// </summary>
  public virtual IAscanBufferKeyEx GetKeyEx() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAscanBufferDescriptor_GetKeyEx(swigCPtr);
    IAscanBufferKeyEx ret = (cPtr == IntPtr.Zero) ? null : new IAscanBufferKeyEx(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as is. Any scaling of amplitude values with this factor is left to the caller.
  /// </summary>
  public virtual double GetAmplitudeMultiplierFactor() {
    double ret = StorageSWIGPINVOKE.IAscanBufferDescriptor_GetAmplitudeMultiplierFactor(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
