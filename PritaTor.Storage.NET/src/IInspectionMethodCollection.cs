/*
 * Gives access to a native collection of inspection methods: lookup by name or position, removal
 * by position or name, and a count, each with the usual pending-exception rethrow. The two lookups
 * ask the native side what kind of method each element is and build the matching concrete wrapper.
 * They pass false for that wrapper's own level, so disposing it does not delete the element
 * through that pointer. Disposal follows the same owned-delete-then-zero pattern as the other
 * wrappers.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IInspectionMethodCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IInspectionMethodCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IInspectionMethodCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInspectionMethodCollection() {
    Dispose();
  }

   public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IInspectionMethodCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The exception check comes before the null test, so a native error throws rather than returning
  /// null; a zero pointer with no error gives null.
  /// </summary>
  public virtual IInspectionMethod FindInspectionMethod(string name) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodCollection_FindInspectionMethod__SWIG_0(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if (cPtr == IntPtr.Zero)
      return null;
    // The kind is read through a temporary HandleRef with no managed owner. For example
    // ConventionalPulseEcho builds an IInspectionMethodPulseEcho, Unknown throws
    // InvalidCastException, and a value outside the listed members falls to default and returns
    // null.
    InspectionMethodType type = (InspectionMethodType)StorageSWIGPINVOKE.GetInspecMethodType(new HandleRef(null, cPtr));

    switch (type) {
      case InspectionMethodType.ConventionalPulseEcho:
        return new IInspectionMethodPulseEcho(cPtr, false);
      case InspectionMethodType.ConventionalPitchCatch:
        return new IInspectionMethodPitchCatch(cPtr, false);
      case InspectionMethodType.Tofd:
        return new IInspectionMethodTofd(cPtr, false);
      case InspectionMethodType.PhasedArray:
        // For this type, false means Dispose skips delete_IInspectionMethodPhasedArray, while the
        // base level still owns the pointer returned by the upcast call.
        return new IInspectionMethodPhasedArray(cPtr, false);
      case InspectionMethodType.TotalFocusingMethod:
        return new IInspectionMethodTotalFocusing(cPtr, false);
      case InspectionMethodType.Unknown:
        throw new System.InvalidCastException("Bad cast of inspection method type.");
      default:
        return null;
    }
  }

  /// <summary>
  /// Same exception check, type dispatch and non-owning wrappers as FindInspectionMethod, selected
  /// by an unsigned position instead of a name.
  /// </summary>
  public virtual IInspectionMethod GetInspectionMethod(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodCollection_GetInspectionMethod__SWIG_0(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if (cPtr == IntPtr.Zero)
      return null;
    InspectionMethodType type = (InspectionMethodType)StorageSWIGPINVOKE.GetInspecMethodType(new HandleRef(null, cPtr));

    switch (type) {
      case InspectionMethodType.ConventionalPulseEcho:
        return new IInspectionMethodPulseEcho(cPtr, false);
      case InspectionMethodType.ConventionalPitchCatch:
        return new IInspectionMethodPitchCatch(cPtr, false);
      case InspectionMethodType.Tofd:
        return new IInspectionMethodTofd(cPtr, false);
      case InspectionMethodType.PhasedArray:
        return new IInspectionMethodPhasedArray(cPtr, false);
      case InspectionMethodType.TotalFocusingMethod:
        return new IInspectionMethodTotalFocusing(cPtr, false);
      case InspectionMethodType.Unknown:
        throw new System.InvalidCastException("Bad cast of inspection method type.");
      default:
        return null;
    }
  }

  /// <summary>
  /// The position and name overloads reach separate native entry points, suffixed _SWIG_0 and
  /// _SWIG_1.
  /// </summary>
  public virtual void RemoveInspectionMethod(uint index) {
    StorageSWIGPINVOKE.IInspectionMethodCollection_RemoveInspectionMethod__SWIG_0(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void RemoveInspectionMethod(string name) {
    StorageSWIGPINVOKE.IInspectionMethodCollection_RemoveInspectionMethod__SWIG_1(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Positions taken by GetInspectionMethod and RemoveInspectionMethod are uint as well.
  /// </summary>
  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IInspectionMethodCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  }
}
