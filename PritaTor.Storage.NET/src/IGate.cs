/*
 * Wraps a native gate and exposes its absolute mode, start, length, threshold, enabled flag,
 * in-cycle-data flag and name. The setters for absolute mode, length, start and threshold return
 * an IAdjustedParameterCollection built from the native result: null for a zero pointer, otherwise
 * a wrapper marked as owner. Enable and InCycleData return nothing. The pending-exception check
 * runs after the result wrapper is built, so if native failed, that wrapper is dropped and only
 * its finalizer releases it.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {
public class IGate : IDisposable {
  /// <summary>
  /// Pointer to the native gate. It becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native gate. It is cleared before the delete so the object
  /// is deleted at most once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IGate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IGate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGate() {
    Dispose();
  }

  /// <summary>
  /// Under lock(this), this deletes the native gate only when this wrapper owns it, then zeroes the
  /// handle either way. Repeated calls find a zero handle and only suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IGate(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The flag goes straight to native. IsEnabled reads the state back.
  /// </summary>
  public virtual void Enable(bool state) {
    StorageSWIGPINVOKE.IGate_Enable(swigCPtr, state);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool GetAbsoluteMode() {
    bool ret = StorageSWIGPINVOKE.IGate_GetAbsoluteMode(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller receives an owning wrapper or null. If the caller ignores it, the finalizer later
  /// deletes the native collection.
  /// </summary>
  public virtual IAdjustedParameterCollection SetAbsoluteMode(bool enable) {
    IntPtr cPtr = StorageSWIGPINVOKE.IGate_SetAbsoluteMode(swigCPtr, enable);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetLength() {
    double ret = StorageSWIGPINVOKE.IGate_GetLength(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length is passed through as a double with no range check here. The result follows the same
  /// null-or-owning rule as SetAbsoluteMode.
  /// </summary>
  public virtual IAdjustedParameterCollection SetLength(double length) {
    IntPtr cPtr = StorageSWIGPINVOKE.IGate_SetLength(swigCPtr, length);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetStart() {
    double ret = StorageSWIGPINVOKE.IGate_GetStart(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The start is forwarded unchanged. The returned collection is built the same way as the other
  /// setters' results.
  /// </summary>
  public virtual IAdjustedParameterCollection SetStart(double start) {
    IntPtr cPtr = StorageSWIGPINVOKE.IGate_SetStart(swigCPtr, start);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetThreshold() {
    int ret = StorageSWIGPINVOKE.IGate_GetThreshold(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The threshold is an int, passed through without any check in this wrapper.
  /// </summary>
  public virtual IAdjustedParameterCollection SetThreshold(int threshold) {
    IntPtr cPtr = StorageSWIGPINVOKE.IGate_SetThreshold(swigCPtr, threshold);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsEnabled() {
    bool ret = StorageSWIGPINVOKE.IGate_IsEnabled(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void InCycleData(bool state) {
    StorageSWIGPINVOKE.IGate_InCycleData(swigCPtr, state);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsInCycleData() {
    bool ret = StorageSWIGPINVOKE.IGate_IsInCycleData(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string is marshalled by the P/Invoke declaration itself, whereas
  /// IGateConfiguration.GetName reads a UTF-16 pointer through Marshal.
  /// </summary>
  public virtual string GetName() {
    string ret = StorageSWIGPINVOKE.IGate_GetName(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
