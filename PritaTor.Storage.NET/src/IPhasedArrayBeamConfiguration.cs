/*
 * Wraps a native phased-array beam configuration. Scalar settings such as refracted angles,
 * delays, the digitizing window, exit points, firing order, gains and recurrence are read and
 * written as doubles or uints through StorageSWIGPINVOKE. Sub-objects for beam formation, gate
 * configurations and Tcg are reached through getters that return new wrappers. Each call passes
 * swigCPtr and, right after returning, throws any SWIGPendingException set by the native side, so
 * errors surface only as managed exceptions. Setters apply no managed-side checks, and Dispose
 * deletes the native configuration only when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

public class IPhasedArrayBeamConfiguration : IDisposable {
  /// <summary>
  /// Handle to the native configuration; HandleRef ties this wrapper's lifetime to each native call
  /// made with it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag read by Dispose; when false, the native configuration is never deleted from
  /// here.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Internal, so only code in this assembly can wrap a native pointer; cMemoryOwn decides whether
  /// Dispose deletes it.
  /// </summary>
  internal IPhasedArrayBeamConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the raw handle for passing this object to native calls; a null argument maps to a zero
  /// handle, so the native side receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(IPhasedArrayBeamConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPhasedArrayBeamConfiguration() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock on this object. The handle is zeroed after any delete, so later calls,
  /// including the finalizer's, skip the native release.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IPhasedArrayBeamConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The primary and secondary variants of the refracted angle and exit point each use their own
  /// native entry point; on the managed side, setting one is a separate call that does not touch
  /// the other.
  /// </summary>
  public virtual double GetRefractedAnglePrimary() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetRefractedAnglePrimary(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The angle is passed as given; no unit conversion or range check is done before the native
  /// call.
  /// </summary>
  public virtual void SetRefractedAnglePrimary(double angle) {
    StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_SetRefractedAnglePrimary(swigCPtr, angle);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetRefractedAngleSecondary() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetRefractedAngleSecondary(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetRefractedAngleSecondary(double angle) {
    StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_SetRefractedAngleSecondary(swigCPtr, angle);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Beam delay, digitizing delay and digitizing length are independent doubles here; nothing on
  /// this side keeps the digitizing window consistent with the beam delay.
  /// </summary>
  public virtual double GetBeamDelay() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetBeamDelay(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetBeamDelay(double beamDelay) {
    StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_SetBeamDelay(swigCPtr, beamDelay);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetDigitizingDelay() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetDigitizingDelay(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDigitizingDelay(double delay) {
    StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_SetDigitizingDelay(swigCPtr, delay);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetDigitizingLength() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetDigitizingLength(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDigitizingLength(double length) {
    StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_SetDigitizingLength(swigCPtr, length);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetExitPointPrimary() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetExitPointPrimary(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetExitPointPrimary(double exitPoint) {
    StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_SetExitPointPrimary(swigCPtr, exitPoint);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetExitPointSecondary() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetExitPointSecondary(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetExitPointSecondary(double exitPoint) {
    StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_SetExitPointSecondary(swigCPtr, exitPoint);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Firing order is an unsigned integer, so negative orders cannot be passed from managed code.
  /// </summary>
  public virtual uint GetFiringOrder() {
    uint ret = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetFiringOrder(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetFiringOrder(uint order) {
    StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_SetFiringOrder(swigCPtr, order);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetGainOffset() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetGainOffset(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetGainOffset(double gainOffset) {
    StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_SetGainOffset(swigCPtr, gainOffset);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Recurrence is forwarded unchanged; zero or negative values are not rejected before the native
  /// call.
  /// </summary>
  public virtual double GetRecurrence() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetRecurrence(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetRecurrence(double recurrence) {
    StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_SetRecurrence(swigCPtr, recurrence);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast straight to IBeam.SumGainMode. A C# enum cast does not validate, so an
  /// undefined native value comes back as an unnamed enum value instead of an error.
  /// </summary>
  public virtual IBeam.SumGainMode GetSumGainMode() {
    IBeam.SumGainMode ret = (IBeam.SumGainMode)StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetSumGainMode(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The mode goes out as its underlying int, so the enum's numeric values must match the native
  /// ones.
  /// </summary>
  public virtual void SetSumGainMode(IBeam.SumGainMode mode) {
    StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_SetSumGainMode(swigCPtr, (int)mode);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetSumGain() {
    double ret = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetSumGain(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetSumGain(double sumGain) {
    StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_SetSumGain(swigCPtr, sumGain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning wrapper on each call, or null when the native side returns a zero
  /// pointer; two calls give two distinct wrapper objects.
  /// </summary>
  public virtual IBeamFormation GetBeamFormation() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetBeamFormation(swigCPtr);
    IBeamFormation ret = (cPtr == IntPtr.Zero) ? null : new IBeamFormation(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four-argument form: both quantities and both first element ids go to the native creator. The
  /// result is wrapped as owning, or is null for a zero pointer.
  /// </summary>
  public virtual IBeamFormation CreateBeamFormation(uint pulserQuantity, uint receiverQuantity, uint firstPulserElementId, uint firstReceiverElementId) {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_CreateBeamFormation__SWIG_0(swigCPtr, pulserQuantity, receiverQuantity, firstPulserElementId, firstReceiverElementId);
    IBeamFormation ret = (cPtr == IntPtr.Zero) ? null : new IBeamFormation(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits the first receiver element id; a separate native entry point receives only the remaining
  /// three values.
  /// </summary>
  public virtual IBeamFormation CreateBeamFormation(uint pulserQuantity, uint receiverQuantity, uint firstPulserElementId) {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_CreateBeamFormation__SWIG_1(swigCPtr, pulserQuantity, receiverQuantity, firstPulserElementId);
    IBeamFormation ret = (cPtr == IntPtr.Zero) ? null : new IBeamFormation(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the two quantities are sent; the first element ids used are decided by that native entry
  /// point.
  /// </summary>
  public virtual IBeamFormation CreateBeamFormation(uint pulserQuantity, uint receiverQuantity) {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_CreateBeamFormation__SWIG_2(swigCPtr, pulserQuantity, receiverQuantity);
    IBeamFormation ret = (cPtr == IntPtr.Zero) ? null : new IBeamFormation(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other sub-object getters, this wraps the pointer with ownership set and returns null
  /// for a zero pointer; the exception check comes after the wrapper is built.
  /// </summary>
  public virtual IGateConfigurationCollection GetGateConfigurations() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetGateConfigurations(swigCPtr);
    IGateConfigurationCollection ret = (cPtr == IntPtr.Zero) ? null : new IGateConfigurationCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the Tcg object as a new ITcg wrapper, following the same ownership and null rules.
  /// </summary>
  public virtual ITcg GetTcg() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayBeamConfiguration_GetTcg(swigCPtr);
    ITcg ret = (cPtr == IntPtr.Zero) ? null : new ITcg(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
