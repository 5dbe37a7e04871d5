/*
 * Wraps a native record of one adjusted parameter: its name and three doubles for its previous,
 * requested and adjusted values. Each getter reads one value across the interop layer and then
 * throws any pending native error.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IAdjustedParameter : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAdjustedParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAdjustedParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAdjustedParameter() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native record once, and only when owned, then zeroes the handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAdjustedParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The name is returned as a string directly by the interop call.
  /// </summary>
  public virtual string GetParameterName() {
    string ret = StorageSWIGPINVOKE.IAdjustedParameter_GetParameterName(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetPreviousValue() {
    double ret = StorageSWIGPINVOKE.IAdjustedParameter_GetPreviousValue(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetRequestedValue() {
    double ret = StorageSWIGPINVOKE.IAdjustedParameter_GetRequestedValue(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each getter is its own native call, so the previous, requested and adjusted values are not
  /// read together as one snapshot.
  /// </summary>
  public virtual double GetAdjustedValue() {
    double ret = StorageSWIGPINVOKE.IAdjustedParameter_GetAdjustedValue(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
