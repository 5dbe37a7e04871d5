/*
 * Reads details of a stored file's signature from native code: names, version strings, a date-time
 * string and an optional original-file source. Four getters receive a UTF-16 pointer and build the
 * managed string themselves; the other string getters receive strings already converted by their
 * StorageSWIGPINVOKE declarations. Every call rethrows a pending native exception before
 * returning, and an owned native object is deleted once on Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {
public class IFileSignature : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// cMemoryOwn sets whether Dispose deletes the native signature object or only forgets the
  /// pointer.
  /// </summary>
  internal IFileSignature(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFileSignature obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFileSignature() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the native delete and the handle is zeroed afterwards, so
  /// repeated calls do nothing further.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IFileSignature(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetCompanyName() {
    // Marshal.PtrToStringUni reads UTF-16 characters up to the first null terminator. A zero
    // pointer from native code gives null rather than an empty string.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IFileSignature_GetCompanyName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetApplicationName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IFileSignature_GetApplicationName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetApplicationVersion() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IFileSignature_GetApplicationVersion(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetFilename() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IFileSignature_GetFilename(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetFileVersion() {
    // No pointer conversion happens here, because the interop declaration already yields a managed
    // string.
    string ret = StorageSWIGPINVOKE.IFileSignature_GetFileVersion(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetOpenViewVersion() {
    string ret = StorageSWIGPINVOKE.IFileSignature_GetOpenViewVersion(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The date and time come back as a string, not a DateTime, so any parsing is left to the caller.
  /// </summary>
  public virtual string GetDateTime() {
    string ret = StorageSWIGPINVOKE.IFileSignature_GetDateTime(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetOriginalFileSource returns null when native code gives a zero pointer. This flag lets a
  /// caller test for a source without creating a wrapper.
  /// </summary>
  public virtual bool HasOriginalFileSource() {
    bool ret = StorageSWIGPINVOKE.IFileSignature_HasOriginalFileSource(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IOriginalFileSource GetOriginalFileSource() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFileSignature_GetOriginalFileSource(swigCPtr);
    // Each call makes a fresh wrapper that owns the returned pointer and deletes it when disposed.
    IOriginalFileSource ret = (cPtr == IntPtr.Zero) ? null : new IOriginalFileSource(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetLibraryVersion() {
    string ret = StorageSWIGPINVOKE.IFileSignature_GetLibraryVersion(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
