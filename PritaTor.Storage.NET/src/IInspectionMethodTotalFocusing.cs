/*
 * Wraps a native total focusing inspection method, giving .NET access to its probe and probe
 * position, its inspection technique, the pulsing and receiving wave type collections, and its
 * focusing zone. Unlike the conventional methods, it derives from IInspectionMethod directly. Its
 * probe getter is polymorphic: it asks native code for the probe's type and builds the matching
 * wrapper class. The setter accepts only a rectangular array probe. Ownership follows the same
 * two-handle pattern, with Dispose releasing this class's pointer first and then calling the base.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IInspectionMethodTotalFocusing : IInspectionMethod {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The upcast pointer handed to the base lets the inherited IInspectionMethod calls work on the
  /// same native object.
  /// </summary>
  internal IInspectionMethodTotalFocusing(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IInspectionMethodTotalFocusing_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IInspectionMethodTotalFocusing obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInspectionMethodTotalFocusing() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IInspectionMethodTotalFocusing(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The pending-exception check runs before any wrapper exists, and the native type code picks the
  /// wrapper class. The wrappers get cMemoryOwn true, so their own Dispose deletes cPtr, as each
  /// base deletes the upcast pointer it receives.
  /// </summary>
  public virtual IProbe GetProbe() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodTotalFocusing_GetProbe(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if(cPtr == IntPtr.Zero)
      return null;
    // The type query wraps cPtr in a HandleRef with no owner, because no managed object holds the
    // pointer yet.
    ProbeType returnType = (ProbeType)StorageSWIGPINVOKE.GetProbeType(new HandleRef(null, cPtr));
       switch(returnType) {
       case ProbeType.Conventional:
    // Example: a native Conventional probe yields an IProbeConventional, which a caller casts down
    // from IProbe to reach that class's own members.
    return new IProbeConventional(cPtr, true);
       case ProbeType.RectangularArray:
    return new IProbeRectangularArray(cPtr, true);
       case ProbeType.DualRectangularArray:
    return new IProbeDualRectangularArray(cPtr, true);
       // Unknown is treated as an error, while a type code outside the listed cases falls to the
       // default branch and yields null.
       case ProbeType.Unknown:
         throw new InvalidCastException("Bad cast of probe type.");
       default:
                 return null;
       }
  }

  /// <summary>
  /// Only a rectangular array wrapper is accepted here, even though GetProbe can also return
  /// conventional or dual rectangular probes.
  /// </summary>
  public virtual void SetProbe(IProbeRectangularArray probe) {
    StorageSWIGPINVOKE.IInspectionMethodTotalFocusing_SetProbe(swigCPtr, IProbeRectangularArray.getCPtr(probe));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ITransformation2D GetProbePosition() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodTotalFocusing_GetProbePosition(swigCPtr);
    ITransformation2D ret = (cPtr == IntPtr.Zero) ? null : new ITransformation2D(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetProbePosition(ITransformation2D probePosition) {
    StorageSWIGPINVOKE.IInspectionMethodTotalFocusing_SetProbePosition(swigCPtr, ITransformation2D.getCPtr(probePosition));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual InspectionTechnique GetInspectionTechnique() {
    // Native code returns a plain int; the cast to InspectionTechnique keeps that value even if it
    // matches no named member.
    int ret = StorageSWIGPINVOKE.IInspectionMethodTotalFocusing_GetInspectionTechnique(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (InspectionTechnique)ret;
  }

  public virtual void SetInspectionTechnique(InspectionTechnique inspectionTechnique) {
    StorageSWIGPINVOKE.IInspectionMethodTotalFocusing_SetInspectionTechnique(swigCPtr, (int)inspectionTechnique);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IWaveTypeCollection GetPulsingWaveTypes() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodTotalFocusing_GetPulsingWaveTypes(swigCPtr);
    // The pulsing and receiving collections come from two separate native calls, and each call
    // returns its own owning wrapper.
    IWaveTypeCollection ret = (cPtr == IntPtr.Zero) ? null : new IWaveTypeCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IWaveTypeCollection GetReceivingWaveTypes() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodTotalFocusing_GetReceivingWaveTypes(swigCPtr);
    IWaveTypeCollection ret = (cPtr == IntPtr.Zero) ? null : new IWaveTypeCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IFocusingZone GetFocusingZone() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodTotalFocusing_GetFocusingZone(swigCPtr);
    // This class has only a getter for the focusing zone, as it does for both wave type
    // collections.
    IFocusingZone ret = (cPtr == IntPtr.Zero) ? null : new IFocusingZone(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
