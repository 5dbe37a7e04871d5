/*
 * Builds inspection methods and the element formations they need by forwarding the arguments to
 * native factory entry points. A formation comes first: CreateLinearFormation,
 * CreateLinearFormationEx, CreateSectorialFormation or CreateCompoundFormation returns a wrapper
 * whose type selects the matching AddPhasedArray overload, together with a patch and a probe.
 * Conventional pulse-echo, pitch-catch and TOFD methods and the total-focusing method need only a
 * name, a patch and one or two probes. Each result is an owning wrapper, or null for a zero
 * pointer, and a pending native exception is rethrown after each call.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IInspectionMethodFactory : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IInspectionMethodFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IInspectionMethodFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInspectionMethodFactory() {
    Dispose();
  }

   /// <summary>
   /// The handle is zeroed even when not owned, so a disposed factory passes a null pointer on any
   /// later call.
   /// </summary>
   public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IInspectionMethodFactory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  

  /// <summary>
  /// Each argument goes through its type's getCPtr, so a null patch or probe reaches the native
  /// side as a zero handle. The new method is wrapped with ownership, unlike the wrappers from the
  /// collection lookups.
  /// </summary>
  public virtual IInspectionMethodPulseEcho AddConventionalPulseEcho(string name, IPatch patch, IProbeConventional probe) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_AddConventionalPulseEcho(swigCPtr, name, IPatch.getCPtr(patch), IProbeConventional.getCPtr(probe));
    IInspectionMethodPulseEcho ret = (cPtr == IntPtr.Zero) ? null : new IInspectionMethodPulseEcho(cPtr, true);
    // If a native exception is pending, the wrapper just built is never returned; it is owning, so
    // its finalizer later deletes the native object.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes separate pulser and receiver probes, passed to the native call in that order.
  /// </summary>
  public virtual IInspectionMethodTofd AddConventionalTOFD(string name, IPatch patch, IProbeConventional pulserProbe, IProbeConventional receiverProbe) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_AddConventionalTOFD(swigCPtr, name, IPatch.getCPtr(patch), IProbeConventional.getCPtr(pulserProbe), IProbeConventional.getCPtr(receiverProbe));
    IInspectionMethodTofd ret = (cPtr == IntPtr.Zero) ? null : new IInspectionMethodTofd(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// stepElement is an int here; CreateLinearFormationEx takes the same arguments with a double
  /// step. The IFormationLinear result is what the AddPhasedArrayLinear overloads accept.
  /// </summary>
  public virtual IFormationLinear CreateLinearFormation(double angle, int nbElementPrimary, int firstElement, int lastElement, int stepElement) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_CreateLinearFormation(swigCPtr, angle, nbElementPrimary, firstElement, lastElement, stepElement);
    IFormationLinear ret = (cPtr == IntPtr.Zero) ? null : new IFormationLinear(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The argument order differs from the linear case: start, stop and step are doubles, then
  /// firstElement before nbElementPrimary, and there is no lastElement.
  /// </summary>
  public virtual IFormationSectorial CreateSectorialFormation(double start, double stop, double step, int firstElement, int nbElementPrimary) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_CreateSectorialFormation(swigCPtr, start, stop, step, firstElement, nbElementPrimary);
    IFormationSectorial ret = (cPtr == IntPtr.Zero) ? null : new IFormationSectorial(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the sectorial double range plus both firstElement and lastElement, with nbElementPrimary
  /// last.
  /// </summary>
  public virtual IFormationCompound CreateCompoundFormation(double start, double stop, double step, int firstElement, int lastElement, int nbElementPrimary) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_CreateCompoundFormation(swigCPtr, start, stop, step, firstElement, lastElement, nbElementPrimary);
    IFormationCompound ret = (cPtr == IntPtr.Zero) ? null : new IFormationCompound(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each formation kind has two overloads, one for a rectangular array probe and one for a dual
  /// one. The probe's static type picks the _SWIG_0 or _SWIG_1 native entry point.
  /// </summary>
  public virtual IInspectionMethodPhasedArray AddPhasedArrayLinear(string name, IPatch patch, IProbeRectangularArray probe, IFormationLinear formation) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_AddPhasedArrayLinear__SWIG_0(swigCPtr, name, IPatch.getCPtr(patch), IProbeRectangularArray.getCPtr(probe), IFormationLinear.getCPtr(formation));
    IInspectionMethodPhasedArray ret = (cPtr == IntPtr.Zero) ? null : new IInspectionMethodPhasedArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Dual rectangular array variant of the linear overload above.
  /// </summary>
  public virtual IInspectionMethodPhasedArray AddPhasedArrayLinear(string name, IPatch patch, IProbeDualRectangularArray probe, IFormationLinear formation) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_AddPhasedArrayLinear__SWIG_1(swigCPtr, name, IPatch.getCPtr(patch), IProbeDualRectangularArray.getCPtr(probe), IFormationLinear.getCPtr(formation));
    IInspectionMethodPhasedArray ret = (cPtr == IntPtr.Zero) ? null : new IInspectionMethodPhasedArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Needs a formation from CreateSectorialFormation; a null formation is sent as a zero handle.
  /// </summary>
  public virtual IInspectionMethodPhasedArray AddPhasedArraySectorial(string name, IPatch patch, IProbeRectangularArray probe, IFormationSectorial formation) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_AddPhasedArraySectorial__SWIG_0(swigCPtr, name, IPatch.getCPtr(patch), IProbeRectangularArray.getCPtr(probe), IFormationSectorial.getCPtr(formation));
    IInspectionMethodPhasedArray ret = (cPtr == IntPtr.Zero) ? null : new IInspectionMethodPhasedArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Dual-array sectorial variant, reaching the _SWIG_1 entry point.
  /// </summary>
  public virtual IInspectionMethodPhasedArray AddPhasedArraySectorial(string name, IPatch patch, IProbeDualRectangularArray probe, IFormationSectorial formation) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_AddPhasedArraySectorial__SWIG_1(swigCPtr, name, IPatch.getCPtr(patch), IProbeDualRectangularArray.getCPtr(probe), IFormationSectorial.getCPtr(formation));
    IInspectionMethodPhasedArray ret = (cPtr == IntPtr.Zero) ? null : new IInspectionMethodPhasedArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a compound formation, as returned by CreateCompoundFormation.
  /// </summary>
  public virtual IInspectionMethodPhasedArray AddPhasedArrayCompound(string name, IPatch patch, IProbeRectangularArray probe, IFormationCompound formation) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_AddPhasedArrayCompound__SWIG_0(swigCPtr, name, IPatch.getCPtr(patch), IProbeRectangularArray.getCPtr(probe), IFormationCompound.getCPtr(formation));
    IInspectionMethodPhasedArray ret = (cPtr == IntPtr.Zero) ? null : new IInspectionMethodPhasedArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IInspectionMethodPhasedArray AddPhasedArrayCompound(string name, IPatch patch, IProbeDualRectangularArray probe, IFormationCompound formation) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_AddPhasedArrayCompound__SWIG_1(swigCPtr, name, IPatch.getCPtr(patch), IProbeDualRectangularArray.getCPtr(probe), IFormationCompound.getCPtr(formation));
    IInspectionMethodPhasedArray ret = (cPtr == IntPtr.Zero) ? null : new IInspectionMethodPhasedArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same probe order as AddConventionalTOFD, but returns an IInspectionMethodPitchCatch, whose
  /// getters expose both probes and their positions.
  /// </summary>
  public virtual IInspectionMethodPitchCatch AddConventionalPitchCatch(string name, IPatch patch, IProbeConventional pulserProbe, IProbeConventional receiverProbe) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_AddConventionalPitchCatch(swigCPtr, name, IPatch.getCPtr(patch), IProbeConventional.getCPtr(pulserProbe), IProbeConventional.getCPtr(receiverProbe));
    IInspectionMethodPitchCatch ret = (cPtr == IntPtr.Zero) ? null : new IInspectionMethodPitchCatch(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Accepts only a rectangular array probe and takes no formation, unlike the phased-array
  /// methods.
  /// </summary>
  public virtual IInspectionMethodTotalFocusing AddTotalFocusingMethod(string name, IPatch patch, IProbeRectangularArray probe) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_AddTotalFocusingMethod(swigCPtr, name, IPatch.getCPtr(patch), IProbeRectangularArray.getCPtr(probe));
    IInspectionMethodTotalFocusing ret = (cPtr == IntPtr.Zero) ? null : new IInspectionMethodTotalFocusing(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from CreateLinearFormation only in stepElement being a double, which reaches a
  /// separate native entry point.
  /// </summary>
  public virtual IFormationLinear CreateLinearFormationEx(double angle, int nbElementPrimary, int firstElement, int lastElement, double stepElement) {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodFactory_CreateLinearFormationEx(swigCPtr, angle, nbElementPrimary, firstElement, lastElement, stepElement);
    IFormationLinear ret = (cPtr == IntPtr.Zero) ? null : new IFormationLinear(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
