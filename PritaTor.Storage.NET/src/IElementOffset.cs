/*
 * Wraps a native element offset holding three double components named primary, secondary and
 * tertiary, each with its own getter and setter. Every accessor sends the held handle to native
 * code and then rethrows any exception recorded during that call. Nothing is cached on the managed
 * side, so each read goes to the native object. Disposal deletes the native object only when this
 * wrapper owns it, and the finalizer runs the same path.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IElementOffset : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  
  internal IElementOffset(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(IElementOffset obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementOffset() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps two concurrent Dispose calls from both seeing the ownership flag set and
    // deleting twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IElementOffset(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual double GetPrimary() {
    double ret = StorageSWIGPINVOKE.IElementOffset_GetPrimary(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is passed unchanged, including NaN or infinities; no validation happens on the
  /// managed side.
  /// </summary>
  public virtual void SetPrimary(double primary) {
    StorageSWIGPINVOKE.IElementOffset_SetPrimary(swigCPtr, primary);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetSecondary() {
    double ret = StorageSWIGPINVOKE.IElementOffset_GetSecondary(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetSecondary(double secondary) {
    StorageSWIGPINVOKE.IElementOffset_SetSecondary(swigCPtr, secondary);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetTertiary() {
    double ret = StorageSWIGPINVOKE.IElementOffset_GetTertiary(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetTertiary(double tertiary) {
    StorageSWIGPINVOKE.IElementOffset_SetTertiary(swigCPtr, tertiary);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
