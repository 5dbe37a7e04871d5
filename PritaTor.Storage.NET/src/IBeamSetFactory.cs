/*
 * Wraps a native beam-set factory handle and turns each call on it into a new managed wrapper
 * object. Every Create method passes the stored handle to StorageSWIGPINVOKE. If the returned
 * pointer is not zero, it is wrapped in an object that owns its native memory. Any exception the
 * native side queued is then rethrown before the result is returned. Dispose deletes the native
 * factory only when this wrapper owns it, and the finalizer goes through the same Dispose, so
 * explicit disposal and garbage collection share one release path.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class IBeamSetFactory : IDisposable {
  /// <summary>
  /// When true, Dispose must delete the native object; it is cleared before the delete call so the
  /// object is deleted at most once.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// cMemoryOwn decides whether this wrapper frees the native object; the HandleRef ties this
  /// wrapper to the pointer so it stays reachable while a native call is using the handle.
  /// </summary>
  internal IBeamSetFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight through to native
  /// code.
  /// </summary>
  internal static HandleRef getCPtr(IBeamSetFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, so a wrapper that does not own its handle is dropped here
  /// without deleting anything.
  /// </summary>
  ~IBeamSetFactory() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps two concurrent Dispose calls from both seeing a non-zero handle and both
    // calling delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IBeamSetFactory(swigCPtr);
        }
        // The handle is zeroed even when it was not owned, so later calls on this wrapper pass a
        // zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposed, the finalizer has nothing left to do, so it is suppressed.
      GC.SuppressFinalize(this);
    }
  }

  public virtual IBeamSet CreateBeamSetConventional(string name) {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamSetFactory_CreateBeamSetConventional(swigCPtr, name);
    IBeamSet ret = (cPtr == IntPtr.Zero) ? null : new IBeamSet(cPtr, true);
    // The pending-exception check runs after the result is wrapped, so on a native failure the new
    // owning wrapper is left for its finalizer to release.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBeamSet CreateBeamSetPhasedArray(string name, IBeamFormationCollection beamFormations) {
    // A null beamFormations argument reaches native code as a zero handle through getCPtr.
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamSetFactory_CreateBeamSetPhasedArray(swigCPtr, name, IBeamFormationCollection.getCPtr(beamFormations));
    IBeamSet ret = (cPtr == IntPtr.Zero) ? null : new IBeamSet(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBeamFormationCollection CreateBeamFormationCollectionFromLawFile(string lawFilePath) {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamSetFactory_CreateBeamFormationCollectionFromLawFile(swigCPtr, lawFilePath);
    IBeamFormationCollection ret = (cPtr == IntPtr.Zero) ? null : new IBeamFormationCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBeamFormationCollection CreateBeamFormationCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamSetFactory_CreateBeamFormationCollection(swigCPtr);
    IBeamFormationCollection ret = (cPtr == IntPtr.Zero) ? null : new IBeamFormationCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBeamFormation CreateBeamFormation(uint pulserQuantity, uint receiverQuantity, uint firstPulserElementId, uint firstReceiverElementId) {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamSetFactory_CreateBeamFormation__SWIG_0(swigCPtr, pulserQuantity, receiverQuantity, firstPulserElementId, firstReceiverElementId);
    IBeamFormation ret = (cPtr == IntPtr.Zero) ? null : new IBeamFormation(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The shorter overloads call separate native entry points that receive no
  /// firstReceiverElementId, and below, no element ids at all.
  /// </summary>
  public virtual IBeamFormation CreateBeamFormation(uint pulserQuantity, uint receiverQuantity, uint firstPulserElementId) {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamSetFactory_CreateBeamFormation__SWIG_1(swigCPtr, pulserQuantity, receiverQuantity, firstPulserElementId);
    IBeamFormation ret = (cPtr == IntPtr.Zero) ? null : new IBeamFormation(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBeamFormation CreateBeamFormation(uint pulserQuantity, uint receiverQuantity) {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamSetFactory_CreateBeamFormation__SWIG_2(swigCPtr, pulserQuantity, receiverQuantity);
    IBeamFormation ret = (cPtr == IntPtr.Zero) ? null : new IBeamFormation(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native handle passed to every call; it becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
}

}
