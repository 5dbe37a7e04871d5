/*
 * Wraps a native beam formation that hands out two element-delay collections, one for pulsers and
 * one for receivers. Both getters check for a pending native exception and return a new owning
 * wrapper, or null for a zero pointer.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IBeamFormation : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IBeamFormation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBeamFormation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBeamFormation() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object only if this wrapper owns it. A formation taken from
  /// IBeam.GetBeamFormation or IBeamFormationCollection.GetBeamFormation is created as owner.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IBeamFormation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The two getters are independent of each other, and disposing a returned collection does not
  /// touch this formation's handle.
  /// </summary>
  public virtual IElementDelayCollection GetPulserDelayCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamFormation_GetPulserDelayCollection(swigCPtr);
    IElementDelayCollection ret = (cPtr == IntPtr.Zero) ? null : new IElementDelayCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IElementDelayCollection GetReceiverDelayCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamFormation_GetReceiverDelayCollection(swigCPtr);
    IElementDelayCollection ret = (cPtr == IntPtr.Zero) ? null : new IElementDelayCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
