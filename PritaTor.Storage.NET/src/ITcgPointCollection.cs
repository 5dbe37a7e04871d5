/*
 * Manages a native list of TCG points: it counts them, hands out each one as an owned ITcgPoint,
 * adds points by position and gain, and removes one or all. Each call goes through
 * StorageSWIGPINVOKE with this wrapper's handle and rethrows any exception the native side left
 * pending. Wrappers returned here own their native objects and need their own Dispose.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITcgPointCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ITcgPointCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITcgPointCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITcgPointCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ITcgPointCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.ITcgPointCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new ITcgPoint wrapper, so two calls for the same index give two separate
  /// objects, each owning the pointer it received.
  /// </summary>
  public virtual ITcgPoint GetTcgPoint(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.ITcgPointCollection_GetTcgPoint(swigCPtr, index);
    ITcgPoint ret = (cPtr == IntPtr.Zero) ? null : new ITcgPoint(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native success flag; AddTcgPointEx takes the same arguments but returns an
  /// IAdjustedParameterCollection, or null for a zero pointer, instead of a flag.
  /// </summary>
  public virtual bool AddTcgPoint(double position, double gain) {
    bool ret = StorageSWIGPINVOKE.ITcgPointCollection_AddTcgPoint(swigCPtr, position, gain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAdjustedParameterCollection AddTcgPointEx(double position, double gain) {
    IntPtr cPtr = StorageSWIGPINVOKE.ITcgPointCollection_AddTcgPointEx(swigCPtr, position, gain);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Indexes are uint, so a negative index cannot be passed; an index past GetCount goes to native
  /// code unchecked.
  /// </summary>
  public virtual void Remove(uint index) {
    StorageSWIGPINVOKE.ITcgPointCollection_Remove(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void RemoveAll() {
    StorageSWIGPINVOKE.ITcgPointCollection_RemoveAll(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
