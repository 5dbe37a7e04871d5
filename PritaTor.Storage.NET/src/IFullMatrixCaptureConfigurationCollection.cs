/*
 * Wraps a native list of full-matrix-capture configurations that is addressed by unsigned index.
 * GetFullMatrixCaptureConfiguration and Add return IFullMatrixCaptureConfiguration wrappers marked
 * as owners, or null when native returns a zero pointer. GetCount and Remove act on the native
 * list directly. Every call rethrows a pending native exception before it returns.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {
public class IFullMatrixCaptureConfigurationCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IFullMatrixCaptureConfigurationCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFullMatrixCaptureConfigurationCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFullMatrixCaptureConfigurationCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IFullMatrixCaptureConfigurationCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IFullMatrixCaptureConfigurationCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is a uint, so a negative value cannot reach native. What an index at or above
  /// GetCount does is decided natively, and any exception native queues is rethrown here.
  /// </summary>
  public virtual IFullMatrixCaptureConfiguration GetFullMatrixCaptureConfiguration(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IFullMatrixCaptureConfigurationCollection_GetFullMatrixCaptureConfiguration(swigCPtr, index);
    IFullMatrixCaptureConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IFullMatrixCaptureConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the three settings to native in this order. The returned wrapper owns its pointer, so
  /// disposing it deletes that native object.
  /// </summary>
  public virtual IFullMatrixCaptureConfiguration Add(bool enableEnvelop, double pulseWidth, double pulserFrequency) {
    IntPtr cPtr = StorageSWIGPINVOKE.IFullMatrixCaptureConfigurationCollection_Add(swigCPtr, enableEnvelop, pulseWidth, pulserFrequency);
    IFullMatrixCaptureConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IFullMatrixCaptureConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrappers obtained earlier keep their own HandleRef. This method does not touch or clear them.
  /// </summary>
  public virtual void Remove(uint index) {
    StorageSWIGPINVOKE.IFullMatrixCaptureConfigurationCollection_Remove(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
