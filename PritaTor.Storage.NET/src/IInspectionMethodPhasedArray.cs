/*
 * Wraps a phased-array inspection method, adding its beam set, its probe and the probe's 2D
 * position to the IInspectionMethod members. Getters return owning wrappers, or null for a zero
 * pointer. Setters send null arguments as zero handles. GetProbe reads the native probe kind to
 * choose the concrete wrapper class, and Dispose releases this level's pointer before the base
 * level's.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IInspectionMethodPhasedArray : IInspectionMethod {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The upcast pointer given to the base is always owned. cMemoryOwn decides only whether Dispose
  /// here calls delete_IInspectionMethodPhasedArray, and the collection lookups turn that off by
  /// passing false.
  /// </summary>
  internal IInspectionMethodPhasedArray(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IInspectionMethodPhasedArray_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IInspectionMethodPhasedArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInspectionMethodPhasedArray() {
    Dispose();
  }

   public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IInspectionMethodPhasedArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  

  public virtual IPhasedArrayBeamSet GetBeamSet() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodPhasedArray_GetBeamSet(swigCPtr);
    IPhasedArrayBeamSet ret = (cPtr == IntPtr.Zero) ? null : new IPhasedArrayBeamSet(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null beam set reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public virtual void SetBeamSet(IPhasedArrayBeamSet phasedarrayBeamSet) {
    StorageSWIGPINVOKE.IInspectionMethodPhasedArray_SetBeamSet(swigCPtr, IPhasedArrayBeamSet.getCPtr(phasedarrayBeamSet));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the probe typed by its native kind. The wrapper owns the pointer, as with the beam
  /// set and position getters.
  /// </summary>
  public virtual IProbe GetProbe() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodPhasedArray_GetProbe(swigCPtr);
    // Unlike the plain getters, the exception check comes before wrapping, so a pending error
    // throws without creating any wrapper.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if (cPtr == IntPtr.Zero)
      return null;
    // Reads the kind through a temporary handle. For example RectangularArray gives an
    // IProbeRectangularArray, Unknown throws InvalidCastException, and a value outside the listed
    // members returns null. Conventional is mapped even though neither SetProbe overload accepts
    // that type.
    ProbeType type = (ProbeType)StorageSWIGPINVOKE.GetProbeType(new HandleRef(null, cPtr));

    switch (type) {
      case ProbeType.Conventional:
        return new IProbeConventional(cPtr, true);
      case ProbeType.RectangularArray:
        return new IProbeRectangularArray(cPtr, true);
      case ProbeType.DualRectangularArray:
        return new IProbeDualRectangularArray(cPtr, true);
      case ProbeType.Unknown:
        throw new System.InvalidCastException("Bad cast of probe type.");
      default:
        return null;
    }

  }

  /// <summary>
  /// The two overloads call separate native setters, chosen at compile time by the probe's static
  /// type.
  /// </summary>
  public virtual void SetProbe(IProbeRectangularArray probe) {
    StorageSWIGPINVOKE.IInspectionMethodPhasedArray_SetProbe__SWIG_0(swigCPtr, IProbeRectangularArray.getCPtr(probe));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetProbe(IProbeDualRectangularArray probe) {
    StorageSWIGPINVOKE.IInspectionMethodPhasedArray_SetProbe__SWIG_1(swigCPtr, IProbeDualRectangularArray.getCPtr(probe));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ITransformation2D GetProbePosition() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodPhasedArray_GetProbePosition(swigCPtr);
    // Returned with ownership, like the beam set.
    ITransformation2D ret = (cPtr == IntPtr.Zero) ? null : new ITransformation2D(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetProbePosition(ITransformation2D probePosition) {
    StorageSWIGPINVOKE.IInspectionMethodPhasedArray_SetProbePosition(swigCPtr, ITransformation2D.getCPtr(probePosition));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
