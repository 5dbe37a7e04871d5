/*
 * Adds beam accessors for conventional inspection methods on top of IInspectionMethod, keeping its
 * own native pointer beside the upcast pointer given to the base. Dispose releases this level
 * first, then calls base.Dispose under the same lock, which the same thread may enter again.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IInspectionMethodConventional : IInspectionMethod {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always owns the upcast pointer, whatever cMemoryOwn says; cMemoryOwn governs only
  /// this level's delete.
  /// </summary>
  internal IInspectionMethodConventional(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IInspectionMethodConventional_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IInspectionMethodConventional obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInspectionMethodConventional() {
    Dispose();
  }

   public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IInspectionMethodConventional(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual IConventionalBeam GetBeam() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethodConventional_GetBeam(swigCPtr);
    // Beam wrappers returned here own their pointer.
    IConventionalBeam ret = (cPtr == IntPtr.Zero) ? null : new IConventionalBeam(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null beam is sent through getCPtr as a zero handle.
  /// </summary>
  public virtual void SetBeam(IConventionalBeam beam) {
    StorageSWIGPINVOKE.IInspectionMethodConventional_SetBeam(swigCPtr, IConventionalBeam.getCPtr(beam));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  }
}
