/*
 * Wraps a native adjusted-parameter collection behind a handle and exposes its item count, indexed
 * items, nested collections, and the object type and key it belongs to. Every query passes the
 * stored handle to StorageSWIGPINVOKE, then checks for a pending native exception and rethrows it
 * before any result is returned. Items and nested collections come back as new wrappers that own
 * their native objects, so each one should be disposed. The wrapper's own native object is deleted
 * at most once, by Dispose or the finalizer, and only when the ownership flag is set.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IAdjustedParameterCollection : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call that uses the
  /// pointer; Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper deletes the native object. It is cleared before the delete call, so a
  /// second Dispose skips the deletion.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IAdjustedParameterCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAdjustedParameterCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAdjustedParameterCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAdjustedParameterCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public enum ObjectType {
    BeamSet,
    Beam,
    Gate,
    Tcg,
    TcgPoint
  } ;

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IAdjustedParameterCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAdjustedParameter GetAdjustedParameter(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAdjustedParameterCollection_GetAdjustedParameter(swigCPtr, index);
    // A zero pointer from native code becomes null rather than a wrapper around nothing.
    IAdjustedParameter ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameter(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetAdjustedParameterCollectionCount() {
    uint ret = StorageSWIGPINVOKE.IAdjustedParameterCollection_GetAdjustedParameterCollectionCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAdjustedParameterCollection GetAdjustedParameterCollection(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAdjustedParameterCollection_GetAdjustedParameterCollection(swigCPtr, index);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAdjustedParameterCollection.ObjectType GetObjectType() {
    // The native int is cast without a range check, so a value outside 0 (BeamSet) to 4 (TcgPoint)
    // yields an unnamed enum value.
    IAdjustedParameterCollection.ObjectType ret = (IAdjustedParameterCollection.ObjectType)StorageSWIGPINVOKE.IAdjustedParameterCollection_GetObjectType(swigCPtr);    
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ulong GetObjectKey() {
    ulong ret = StorageSWIGPINVOKE.IAdjustedParameterCollection_GetObjectKey(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
