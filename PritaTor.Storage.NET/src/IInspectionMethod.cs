/*
 * Wraps a native inspection-method object behind a handle and an ownership flag. Each getter and
 * setter passes the handle to a StorageSWIGPINVOKE entry point, then rethrows any exception the
 * native side left pending. Dispose deletes the native object only when owned, then zeroes the
 * handle.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IInspectionMethod : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before the native delete, so a second Dispose or the finalizer cannot delete the same
  /// object twice.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IInspectionMethod(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IInspectionMethod obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInspectionMethod() {
    Dispose();
  }

   public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IInspectionMethod(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IInspectionMethod_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IPatch GetPatch() {
    IntPtr cPtr = StorageSWIGPINVOKE.IInspectionMethod_GetPatch(swigCPtr);
    // The patch comes back with ownership, or as null for a zero pointer.
    IPatch ret = (cPtr == IntPtr.Zero) ? null : new IPatch(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPatch(IPatch patch) {
    StorageSWIGPINVOKE.IInspectionMethod_SetPatch(swigCPtr, IPatch.getCPtr(patch));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  }
}
