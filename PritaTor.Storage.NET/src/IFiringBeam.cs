/*
 * Wraps one native firing-beam entry, giving access to its beam object and to an unsigned
 * firing-order number that can be read and changed. Each call forwards the stored handle, and any
 * exception left pending by native code is thrown before the result is returned.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {
public class IFiringBeam : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native firing-beam object.
  /// </summary>
  internal IFiringBeam(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFiringBeam obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFiringBeam() {
    Dispose();
  }

  /// <summary>
  /// Deletes an owned native object once, then zeroes the handle so later calls send a null
  /// pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IFiringBeam(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IBeam GetBeam() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFiringBeam_GetBeam(swigCPtr);
    // Each call builds a new IBeam wrapper that owns the returned pointer, so disposing it deletes
    // that native object.
    IBeam ret = (cPtr == IntPtr.Zero) ? null : new IBeam(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetFiringOrder() {
    uint ret = StorageSWIGPINVOKE.IFiringBeam_GetFiringOrder(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// firingOrder is a uint, so negative orders cannot be expressed. Other values pass through
  /// without any check in this wrapper.
  /// </summary>
  public virtual void SetFiringOrder(uint firingOrder) {
    StorageSWIGPINVOKE.IFiringBeam_SetFiringOrder(swigCPtr, firingOrder);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
