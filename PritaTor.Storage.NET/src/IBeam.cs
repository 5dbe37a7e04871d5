/*
 * Wraps a native beam with numeric acquisition settings and accessors for its sub-objects. The
 * setters are not uniform: SetGain returns a bool, while SetGainEx and the other setters return a
 * collection of adjusted parameters, or null when the native side returns no pointer. Every call
 * checks for a pending native exception right after it and throws it before any result is
 * returned.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IBeam : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// cMemoryOwn decides whether Dispose sends this pointer to delete_IBeam. Wrappers returned by
  /// getters such as IBeamSet.GetBeam are made with it set to true.
  /// </summary>
  internal IBeam(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so callers like Equals can pass a missing beam without
  /// dereferencing it.
  /// </summary>
  internal static HandleRef getCPtr(IBeam obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose. Because Dispose suppresses finalization, a beam disposed
  /// explicitly is not finalized again.
  /// </summary>
  ~IBeam() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IBeam(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual double GetGain() {
    double ret = StorageSWIGPINVOKE.IBeam_GetGain(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool SetGain(double gain) {
    bool ret = StorageSWIGPINVOKE.IBeam_SetGain(swigCPtr, gain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike SetGain, this returns the native collection of adjusted parameters as an owning
  /// wrapper, or null when the pointer is zero. The caller should dispose it to release the native
  /// collection.
  /// </summary>
  public virtual IAdjustedParameterCollection SetGainEx(double gain) {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeam_SetGainEx(swigCPtr, gain);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetAscanStart() {
    double ret = StorageSWIGPINVOKE.IBeam_GetAscanStart(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as SetGainEx: the value is sent unchecked, and the result wraps whatever parameter
  /// collection comes back.
  /// </summary>
  public virtual IAdjustedParameterCollection SetAscanStart(double start) {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeam_SetAscanStart(swigCPtr, start);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetAscanLength() {
    double ret = StorageSWIGPINVOKE.IBeam_GetAscanLength(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAdjustedParameterCollection SetAscanLength(double length) {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeam_SetAscanLength(swigCPtr, length);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetSumGain() {
    double ret = StorageSWIGPINVOKE.IBeam_GetSumGain(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAdjustedParameterCollection SetSumGain(double sumGain) {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeam_SetSumGain(swigCPtr, sumGain);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to SumGainMode, so a value other than 0 or 1 becomes an
  /// unnamed enum value rather than an error.
  /// </summary>
  public virtual IBeam.SumGainMode GetSumGainMode() {
    IBeam.SumGainMode ret = (IBeam.SumGainMode)StorageSWIGPINVOKE.IBeam_GetSumGainMode(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAdjustedParameterCollection SetSumGainMode(IBeam.SumGainMode sumGainMode) {
    // The mode goes over as its int value: Automatic as 0, Manual as 1.
    IntPtr cPtr = StorageSWIGPINVOKE.IBeam_SetSumGainMode(swigCPtr, (int)sumGainMode);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetRecurrence() {
    double ret = StorageSWIGPINVOKE.IBeam_GetRecurrence(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAdjustedParameterCollection SetRecurrence(double recurrence) {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeam_SetRecurrence(swigCPtr, recurrence);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBeamFormation GetBeamFormation() {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeam_GetBeamFormation(swigCPtr);
    IBeamFormation ret = (cPtr == IntPtr.Zero) ? null : new IBeamFormation(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with the other sub-object getters, each call makes a new owning wrapper, so callers dispose
  /// each result independently of the beam.
  /// </summary>
  public virtual IGateCollection GetGateCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeam_GetGateCollection(swigCPtr);
    IGateCollection ret = (cPtr == IntPtr.Zero) ? null : new IGateCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ITcg GetTcg() {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeam_GetTcg(swigCPtr);
    ITcg ret = (cPtr == IntPtr.Zero) ? null : new ITcg(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetAscanSampleQuantity() {
    uint ret = StorageSWIGPINVOKE.IBeam_GetAscanSampleQuantity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares through the native Equals, with a null argument sent as a zero pointer. This
  /// overloads rather than overrides object.Equals, so Equals(object), GetHashCode and == still use
  /// reference identity.
  /// </summary>
  public virtual bool Equals(IBeam arg0) {
    bool ret = StorageSWIGPINVOKE.IBeam_Equals(swigCPtr, IBeam.getCPtr(arg0));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Manual takes the value 1 implicitly, as the next value after Automatic's 0.
  /// </summary>
  public enum SumGainMode {
    Automatic = 0,
    Manual
  }
}

}
