/*
 * Exposes a native Tofd inspection method to .NET: a separation value, a pulsing probe, a
 * receiving probe and a 2D center position, each read and written through StorageSWIGPINVOKE. It
 * keeps its own pointer for the derived calls, while the base class holds an upcast pointer to the
 * same object. Dispose releases the derived pointer before handing on to base.Dispose. Every call
 * checks the pending-exception flag after native code returns and throws whatever exception it
 * holds.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IInspectionMethodTofd : IInspectionMethodConventional {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// cMemoryOwn decides only whether this class deletes cPtr; the base constructor always receives
  /// true for its upcast pointer.
  /// </summary>
  internal IInspectionMethodTofd(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IInspectionMethodTofd_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle
  /// rather than a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(IInspectionMethodTofd obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInspectionMethodTofd() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the delete call, so if delete throws, a later Dispose still
          // enters this block but does not delete the same pointer again.
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IInspectionMethodTofd(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual double GetSeparation() {
    double ret = StorageSWIGPINVOKE.IInspectionMethodTofd_GetSeparation(swigCPtr);
    // Getters and setters alike check this flag after the native call, so a native failure
    // surfaces as a managed exception instead of a returned value.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetSeparation(double separation) {
    StorageSWIGPINVOKE.IInspectionMethodTofd_SetSeparation(swigCPtr, separation);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IProbeConventional GetProbePulsing() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodTofd_GetProbePulsing(swigCPtr);
    // Each call builds a fresh owning wrapper, so two calls give two managed objects over the
    // native probe, and each one deletes its own pointer when disposed.
    IProbeConventional ret = (cPtr == IntPtr.Zero) ? null : new IProbeConventional(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetProbePulsing(IProbeConventional probeConventional) {
    // A null probe reaches native code as a zero pointer through getCPtr.
    StorageSWIGPINVOKE.IInspectionMethodTofd_SetProbePulsing(swigCPtr, IProbeConventional.getCPtr(probeConventional));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IProbeConventional GetProbeReceiving() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodTofd_GetProbeReceiving(swigCPtr);
    IProbeConventional ret = (cPtr == IntPtr.Zero) ? null : new IProbeConventional(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetProbeReceiving(IProbeConventional probeConventional) {
    StorageSWIGPINVOKE.IInspectionMethodTofd_SetProbeReceiving(swigCPtr, IProbeConventional.getCPtr(probeConventional));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ITransformation2D GetCenterPosition() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodTofd_GetCenterPosition(swigCPtr);
    ITransformation2D ret = (cPtr == IntPtr.Zero) ? null : new ITransformation2D(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetCenterPosition(ITransformation2D probePosition) {
    StorageSWIGPINVOKE.IInspectionMethodTofd_SetCenterPosition(swigCPtr, ITransformation2D.getCPtr(probePosition));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
