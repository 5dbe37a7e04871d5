/*
 * Wraps a native list of beam formations with count, indexed lookup, append and removal by index.
 * Indices are uint, so a negative index cannot be passed. What happens at or beyond GetCount is
 * left to the native layer and is reported, if at all, through the pending-exception check.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IBeamFormationCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IBeamFormationCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBeamFormationCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBeamFormationCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IBeamFormationCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IBeamFormationCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBeamFormation GetBeamFormation(uint index) {
    // Each lookup wraps the returned pointer in a new owning wrapper, so fetching the same index
    // twice gives two wrappers that each release their pointer on disposal.
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamFormationCollection_GetBeamFormation(swigCPtr, index);
    IBeamFormation ret = (cPtr == IntPtr.Zero) ? null : new IBeamFormation(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Add(IBeamFormation beamFormation) {
    // Only the native pointer is passed. The managed wrapper keeps its ownership flag, and a null
    // argument goes over as a zero pointer.
    StorageSWIGPINVOKE.IBeamFormationCollection_Add(swigCPtr, IBeamFormation.getCPtr(beamFormation));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Remove(uint index) {
    StorageSWIGPINVOKE.IBeamFormationCollection_Remove(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
