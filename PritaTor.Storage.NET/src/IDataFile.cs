/*
 * Wraps a native data-file object in a managed IDisposable class and forwards each call through
 * StorageSWIGPINVOKE using the stored handle. The setup, data, custom-section, indication and
 * signature accessors each put the returned native pointer in a new owning wrapper, or return null
 * when the pointer is zero. After each native call, any error the native side recorded is rethrown
 * as a managed exception. Dispose can be called directly or from the finalizer; it deletes an
 * owned native object once and then zeroes the handle.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDataFile : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. The HandleRef keeps the wrapper reachable while a
  /// native call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the native delete runs at most once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IDataFile(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDataFile obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of the
    // managed code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDataFile() {
    // Finalizer path, taken only when the caller never disposed the object explicitly.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle marks a wrapper that is already disposed, so later Dispose calls only
      // suppress finalization.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDataFile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposed explicitly, the finalizer has nothing left to do and is switched off.
      GC.SuppressFinalize(this);
    }
  }

  public virtual ISetup GetSetup() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDataFile_GetSetup(swigCPtr);
    // The wrapper is created with ownership true, so disposing the returned ISetup deletes its
    // native object. Each call creates a separate wrapper.
    ISetup ret = (cPtr == IntPtr.Zero) ? null : new ISetup(cPtr, true);
    // Native code records errors rather than throwing across the boundary. This check turns a
    // recorded error into a managed exception.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAcquiredData GetData() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDataFile_GetData(swigCPtr);
    IAcquiredData ret = (cPtr == IntPtr.Zero) ? null : new IAcquiredData(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICustomSectionCollection GetCustomSections() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDataFile_GetCustomSections(swigCPtr);
    ICustomSectionCollection ret = (cPtr == IntPtr.Zero) ? null : new ICustomSectionCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IIndicationCollection GetIndications() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDataFile_GetIndications(swigCPtr);
    IIndicationCollection ret = (cPtr == IntPtr.Zero) ? null : new IIndicationCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Save() {
    StorageSWIGPINVOKE.IDataFile_Save(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Close() {
    // Close reaches only the native object. It leaves the handle and the ownership flag as they
    // are, so Dispose is still needed to delete the native object.
    StorageSWIGPINVOKE.IDataFile_Close(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool HasValidChecksum() {
    bool ret = StorageSWIGPINVOKE.IDataFile_HasValidChecksum(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetOriginalFilename() {
    string ret = StorageSWIGPINVOKE.IDataFile_GetOriginalFilename(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IFileSignature GetFileSignature() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDataFile_GetFileSignature(swigCPtr);
    IFileSignature ret = (cPtr == IntPtr.Zero) ? null : new IFileSignature(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
