/*
 * Wraps native thickness settings: a thickness source that can be created in a one-gate or
 * two-gate form, read back, tested for its form and removed, plus minimum and maximum thickness
 * values. Each method forwards to StorageSWIGPINVOKE with this wrapper's handle and rethrows any
 * exception the native side recorded. Sources come back as new IThicknessSource wrappers that own
 * their pointers and are disposed separately from these settings.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IThicknessSettings : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IThicknessSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IThicknessSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IThicknessSettings() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IThicknessSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer; otherwise the caller owns the new
  /// IThicknessSource wrapper.
  /// </summary>
  public virtual IThicknessSource CreateOneGateThicknessSource() {
    IntPtr cPtr = StorageSWIGPINVOKE.IThicknessSettings_CreateOneGateThicknessSource(swigCPtr);
    IThicknessSource ret = (cPtr == IntPtr.Zero) ? null : new IThicknessSource(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both create methods wrap the result the same way, so the only difference visible here is which
  /// native creation function runs.
  /// </summary>
  public virtual IThicknessSource CreateTwoGateThicknessSource() {
    IntPtr cPtr = StorageSWIGPINVOKE.IThicknessSettings_CreateTwoGateThicknessSource(swigCPtr);
    IThicknessSource ret = (cPtr == IntPtr.Zero) ? null : new IThicknessSource(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call makes a fresh owning wrapper, so repeated calls return distinct .NET objects.
  /// </summary>
  public virtual IThicknessSource GetThicknessSource() {
    IntPtr cPtr = StorageSWIGPINVOKE.IThicknessSettings_GetThicknessSource(swigCPtr);
    IThicknessSource ret = (cPtr == IntPtr.Zero) ? null : new IThicknessSource(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrappers already returned for a source keep their own handles; this call does not touch them
  /// on the .NET side.
  /// </summary>
  public virtual void RemoveThicknessSource() {
    StorageSWIGPINVOKE.IThicknessSettings_RemoveThicknessSource(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// HasOneGateThicknessSource and HasTwoGateThicknessSource let callers test the source form
  /// before choosing how to use it.
  /// </summary>
  public virtual bool HasOneGateThicknessSource() {
    bool ret = StorageSWIGPINVOKE.IThicknessSettings_HasOneGateThicknessSource(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool HasTwoGateThicknessSource() {
    bool ret = StorageSWIGPINVOKE.IThicknessSettings_HasTwoGateThicknessSource(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Minimum and maximum are plain doubles; no ordering between them is enforced in .NET.
  /// </summary>
  public virtual double GetThicknessMin() {
    double ret = StorageSWIGPINVOKE.IThicknessSettings_GetThicknessMin(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetThicknessMin(double minThickness) {
    StorageSWIGPINVOKE.IThicknessSettings_SetThicknessMin(swigCPtr, minThickness);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetThicknessMax() {
    double ret = StorageSWIGPINVOKE.IThicknessSettings_GetThicknessMax(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Named SettThicknessMax, matching the native entry point it calls.
  /// </summary>
  public virtual void SettThicknessMax(double maxThickness) {
    StorageSWIGPINVOKE.IThicknessSettings_SettThicknessMax(swigCPtr, maxThickness);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
