/*
 * Wraps a native acquisition-data object so managed code can reach its A-scan and C-scan buffers,
 * their key lists, and the collections found by beam set, gate or merged key. Each method sends
 * the native handle across the interop layer. A non-zero pointer that comes back becomes a new
 * owning wrapper, and a zero pointer becomes null. Any error the native side left pending is then
 * rethrown. Dispose and the finalizer share the handle and ownership flag, so the native object is
 * deleted at most once, and only when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IAcquisitionData : IDisposable {
  /// <summary>
  /// The native pointer, paired with this wrapper. HandleRef keeps the wrapper reachable for the
  /// length of each interop call, so the finalizer cannot delete the native object while a call is
  /// still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object. It is cleared as soon
  /// as the delete is issued.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. Every query method in this class
  /// passes true for the object it wraps.
  /// </summary>
  internal IAcquisitionData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass into native calls. A null wrapper maps to a zero pointer, so the
  /// native side receives a null argument and no NullReferenceException is thrown here.
  /// </summary>
  internal static HandleRef getCPtr(IAcquisitionData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~IAcquisitionData() {
    Dispose();
  }

  /// <summary>
  /// A repeat call does nothing, because the first call zeroes the handle. The lock serializes
  /// Dispose calls made from several threads.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // The flag is cleared before the delete call, so a later Dispose can never issue a
          // second delete.
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAcquisitionData(swigCPtr);
        }
        // The handle is zeroed for non-owning wrappers too, so any method called after Dispose
        // passes a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is not needed once the native object has been released or was never owned.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns nothing. The only visible effect on the managed side is that a pending native error is
  /// thrown after the call.
  /// </summary>
  public virtual void CreateBuffers() {
    StorageSWIGPINVOKE.IAcquisitionData_CreateBuffers(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IAscanBufferKeyCollection GetAscanBufferKeys() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetAscanBufferKeys(swigCPtr);
    // Callers must check for null, since a zero pointer becomes null. A non-zero pointer gets an
    // owning wrapper that deletes the native collection when it is disposed.
    IAscanBufferKeyCollection ret = (cPtr == IntPtr.Zero) ? null : new IAscanBufferKeyCollection(cPtr, true);
    // The wrapper is built before this check. If a native error is pending, the new wrapper is
    // never returned and is released only by its finalizer.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The key goes through getCPtr, so a null key reaches native code as a null pointer.
  /// </summary>
  public virtual IAscanBuffer GetAscanBuffer(IAscanBufferKey key) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetAscanBuffer(swigCPtr, IAscanBufferKey.getCPtr(key));
    IAscanBuffer ret = (cPtr == IntPtr.Zero) ? null : new IAscanBuffer(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAscanBufferCollection FindAscanBuffers(string beamSetName) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_FindAscanBuffers(swigCPtr, beamSetName);
    IAscanBufferCollection ret = (cPtr == IntPtr.Zero) ? null : new IAscanBufferCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICscanBufferKeyCollection GetCscanBufferKeys() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetCscanBufferKeys(swigCPtr);
    ICscanBufferKeyCollection ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferKeyCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICscanBuffer GetCscanBuffer(ICscanBufferKey key) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetCscanBuffer(swigCPtr, ICscanBufferKey.getCPtr(key));
    ICscanBuffer ret = (cPtr == IntPtr.Zero) ? null : new ICscanBuffer(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a beam set name and a gate name, while FindCscanBuffersEx takes only the beam set name.
  /// Both return an owning C-scan buffer collection, or null.
  /// </summary>
  public virtual ICscanBufferCollection FindCscanBuffers(string beamSetName, string gateName) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_FindCscanBuffers(swigCPtr, beamSetName, gateName);
    ICscanBufferCollection ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void CloseBuffers() {
    StorageSWIGPINVOKE.IAcquisitionData_CloseBuffers(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ICscanBufferCollection FindCscanBuffersEx(string beamSetName) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_FindCscanBuffersEx(swigCPtr, beamSetName);
    ICscanBufferCollection ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBufferKeyCollection GetBufferKeys() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetBufferKeys(swigCPtr);
    IBufferKeyCollection ret = (cPtr == IntPtr.Zero) ? null : new IBufferKeyCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The whole key collection is passed as one native handle, and the matching A-scan buffers come
  /// back as one owning collection.
  /// </summary>
  public virtual IAscanBufferCollection GetAscanBeamBuffers(IAscanBufferBeamKeyCollection keys) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetAscanBeamBuffers(swigCPtr, IAscanBufferBeamKeyCollection.getCPtr(keys));
    IAscanBufferCollection ret = (cPtr == IntPtr.Zero) ? null : new IAscanBufferCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAscanBuffer GetAscanBeamBuffer(IAscanBufferBeamKey key) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetAscanBeamBuffer(swigCPtr, IAscanBufferBeamKey.getCPtr(key));
    IAscanBuffer ret = (cPtr == IntPtr.Zero) ? null : new IAscanBuffer(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAscanBuffer GetAscanMergedBuffer(IAscanMergedBufferKey key) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetAscanMergedBuffer(swigCPtr, IAscanMergedBufferKey.getCPtr(key));
    IAscanBuffer ret = (cPtr == IntPtr.Zero) ? null : new IAscanBuffer(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICscanBufferCollection GetCscanBeamBuffers(ICscanBufferBeamKeyCollection keys) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetCscanBeamBuffers(swigCPtr, ICscanBufferBeamKeyCollection.getCPtr(keys));
    ICscanBufferCollection ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This takes a beam key and yields a collection, whereas GetCscanGateBuffer takes a
  /// beam-and-gate key and yields a single buffer.
  /// </summary>
  public virtual ICscanBufferCollection GetCscanGateBuffers(ICscanBufferBeamKey key) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetCscanGateBuffers(swigCPtr, ICscanBufferBeamKey.getCPtr(key));
    ICscanBufferCollection ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICscanBuffer GetCscanGateBuffer(ICscanBufferBeamGateKey key) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetCscanGateBuffer(swigCPtr, ICscanBufferBeamGateKey.getCPtr(key));
    ICscanBuffer ret = (cPtr == IntPtr.Zero) ? null : new ICscanBuffer(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICscanBufferCollection GetCscanMergedBuffers(ICscanMergedBufferKey key) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetCscanMergedBuffers(swigCPtr, ICscanMergedBufferKey.getCPtr(key));
    ICscanBufferCollection ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The gate-level merged key yields one buffer. GetCscanMergedBuffers takes the merged key
  /// without a gate and yields a collection.
  /// </summary>
  public virtual ICscanBuffer GetCscanMergedBuffer(ICscanMergedBufferGateKey key) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionData_GetCscanMergedBuffer(swigCPtr, ICscanMergedBufferGateKey.getCPtr(key));
    ICscanBuffer ret = (cPtr == IntPtr.Zero) ? null : new ICscanBuffer(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
