/*
 * Wraps a native collection of acquisition unit configurations. Configurations can be counted,
 * fetched by index or name, created from an acquisition unit with Add, and removed by name. Each
 * fetched or added configuration comes back as a new owning wrapper, or null on a zero pointer,
 * and pending native errors are rethrown after each call.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IAcquisitionUnitConfigurationCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAcquisitionUnitConfigurationCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAcquisitionUnitConfigurationCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAcquisitionUnitConfigurationCollection() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native collection only when this wrapper owns it. The handle is then zeroed so
  /// that a repeat call does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAcquisitionUnitConfigurationCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Pairs with GetConfiguration for walking the collection by index.
  /// </summary>
  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IAcquisitionUnitConfigurationCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAcquisitionUnitConfiguration GetConfiguration(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnitConfigurationCollection_GetConfiguration__SWIG_0(swigCPtr, index);
    IAcquisitionUnitConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IAcquisitionUnitConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAcquisitionUnitConfiguration FindConfiguration(string name) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnitConfigurationCollection_FindConfiguration__SWIG_0(swigCPtr, name);
    IAcquisitionUnitConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IAcquisitionUnitConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The unit is passed by handle, so a null unit sends a zero pointer. The configuration created
  /// for it comes back as a new owning wrapper, or null.
  /// </summary>
  public virtual IAcquisitionUnitConfiguration Add(IAcquisitionUnit acqUnit) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnitConfigurationCollection_Add(swigCPtr, IAcquisitionUnit.getCPtr(acqUnit));
    IAcquisitionUnitConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IAcquisitionUnitConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes by name only. Unlike the acquisition unit collection, this collection has no overload
  /// that removes by index.
  /// </summary>
  public virtual void Remove(string name) {
    StorageSWIGPINVOKE.IAcquisitionUnitConfigurationCollection_Remove(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
