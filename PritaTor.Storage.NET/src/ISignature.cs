/*
 * Reads and writes signature text held by a native object: company name, software name and
 * version, and inspection date. Three getters receive a raw pointer and copy it into a managed
 * string with Marshal.PtrToStringUni. GetInspectionDate receives a string straight from the
 * interop layer, while GetInspectionDateEx uses the pointer path again. Setters pass the managed
 * string to the native call, and every method then rethrows a pending exception.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ISignature : IDisposable {
  /// <summary>
  /// Stored as a HandleRef so the wrapper is not collected while a native call is still using the
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Only when this is true does Dispose call delete_ISignature. ISetup.GetSignature constructs
  /// this class with true.
  /// </summary>
  private bool swigCMemOwnBase;

  internal ISignature(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISignature obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISignature() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership before the delete and zeroes the handle after it, so later Dispose calls and
  /// the finalizer skip the native call.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ISignature(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetCompanyName() {
    // PtrToStringUni reads UTF-16 characters up to the first null and returns null for a zero
    // pointer, so a missing value comes back as null rather than an empty string.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringUni( StorageSWIGPINVOKE.ISignature_GetCompanyName(swigCPtr) );
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetSoftwareName() {
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringUni( StorageSWIGPINVOKE.ISignature_GetSoftwareName(swigCPtr) );
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetSoftwareVersion() {
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringUni( StorageSWIGPINVOKE.ISignature_GetSoftwareVersion(swigCPtr) );
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetCompanyName(string companyName) {
    // How companyName is marshaled is decided by the interop declaration, not here; a null
    // argument is passed on unchanged.
    StorageSWIGPINVOKE.ISignature_SetCompanyName(swigCPtr, companyName);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetSoftwareName(string softwareName) {
    StorageSWIGPINVOKE.ISignature_SetSoftwareName(swigCPtr, softwareName);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetSoftwareVersion(string softwareVersion) {
    StorageSWIGPINVOKE.ISignature_SetSoftwareVersion(swigCPtr, softwareVersion);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetInspectionDate() {
    // Unlike the Ex variant, the value here is marshaled by the interop declaration instead of
    // being read from a UTF-16 pointer.
    string ret = StorageSWIGPINVOKE.ISignature_GetInspectionDate(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The date text is passed through as given; no format check happens on the managed side.
  /// </summary>
  public virtual void SetInspectionDate(string inspectionDate) {
    StorageSWIGPINVOKE.ISignature_SetInspectionDate(swigCPtr, inspectionDate);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetInspectionDateEx() {
    // Uses the same PtrToStringUni path as the name getters, so a zero pointer yields null.
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringUni( StorageSWIGPINVOKE.ISignature_GetInspectionDateEx(swigCPtr) );
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
