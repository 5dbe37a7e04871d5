/*
 * Gives access to a setup file's setup and custom sections, and writes the file with Save. Getters
 * return new owning wrappers, or null for a zero pointer.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ISetupFile : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Controls whether Dispose calls delete_ISetupFile on the native object.
  /// </summary>
  private bool swigCMemOwnBase;

  internal ISetupFile(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISetupFile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISetupFile() {
    Dispose();
  }

  /// <summary>
  /// The lock and the zeroed handle make repeated Dispose calls harmless, and the finalizer reuses
  /// this path.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ISetupFile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each call constructs a fresh ISetup with ownership true.
  /// </summary>
  public virtual ISetup GetSetup() {
    IntPtr cPtr = StorageSWIGPINVOKE.ISetupFile_GetSetup(swigCPtr);
    ISetup ret = (cPtr == IntPtr.Zero) ? null : new ISetup(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICustomSectionCollection GetCustomSections() {
    IntPtr cPtr = StorageSWIGPINVOKE.ISetupFile_GetCustomSections(swigCPtr);
    ICustomSectionCollection ret = (cPtr == IntPtr.Zero) ? null : new ICustomSectionCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Save has no result, so a thrown exception is the only signal that the native call failed.
  /// </summary>
  public virtual void Save() {
    StorageSWIGPINVOKE.ISetupFile_Save(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
