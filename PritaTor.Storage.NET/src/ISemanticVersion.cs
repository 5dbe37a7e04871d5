/*
 * Reads a version stored natively as four unsigned parts and two string forms. Each getter
 * forwards the handle, then throws any exception the native call left pending.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ISemanticVersion : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose calls delete_ISemanticVersion. When false, Dispose only clears the handle
  /// and leaves the native object alive.
  /// </summary>
  private bool swigCMemOwnBase;

  internal ISemanticVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISemanticVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only reached when Dispose was skipped, since Dispose calls GC.SuppressFinalize.
  /// </summary>
  ~ISemanticVersion() {
    Dispose();
  }

  /// <summary>
  /// Safe to call repeatedly: the first call zeroes the handle, so later calls skip the native
  /// delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ISemanticVersion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each part is read by a separate native call, so the four values are not fetched as one atomic
  /// snapshot.
  /// </summary>
  public virtual uint GetMajor() {
    uint ret = StorageSWIGPINVOKE.ISemanticVersion_GetMajor(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetMinor() {
    uint ret = StorageSWIGPINVOKE.ISemanticVersion_GetMinor(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetRevision() {
    uint ret = StorageSWIGPINVOKE.ISemanticVersion_GetRevision(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetBuild() {
    uint ret = StorageSWIGPINVOKE.ISemanticVersion_GetBuild(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string ToString() {
    string ret = StorageSWIGPINVOKE.ISemanticVersion_ToString(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both ToString and ToWString return a managed string; they differ only in which native entry
  /// point produces it.
  /// </summary>
  public virtual string ToWString() {
    string ret = StorageSWIGPINVOKE.ISemanticVersion_ToWString(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
