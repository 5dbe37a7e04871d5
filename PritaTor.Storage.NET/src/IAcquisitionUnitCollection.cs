/*
 * Wraps a native collection of acquisition units. Callers can count the units, fetch one by index
 * or by name as a new owning wrapper (null on a zero pointer), or remove one by index or by name.
 * A native error left pending by any of these calls is rethrown here as a managed exception.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IAcquisitionUnitCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAcquisitionUnitCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAcquisitionUnitCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAcquisitionUnitCollection() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native collection once, and only when owned. The handle is zeroed so that later
  /// calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAcquisitionUnitCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Use with GetCount for walking by index. A zero pointer from native code yields null.
  /// </summary>
  public virtual IAcquisitionUnit GetAcquisitionUnit(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnitCollection_GetAcquisitionUnit__SWIG_0(swigCPtr, index);
    IAcquisitionUnit ret = (cPtr == IntPtr.Zero) ? null : new IAcquisitionUnit(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAcquisitionUnit FindAcquisitionUnit(string name) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnitCollection_FindAcquisitionUnit__SWIG_0(swigCPtr, name);
    IAcquisitionUnit ret = (cPtr == IntPtr.Zero) ? null : new IAcquisitionUnit(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IAcquisitionUnitCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Remove has two overloads that map to separate native entry points, one taking a uint index and
  /// this one taking a name. A pending native error after either one is thrown here.
  /// </summary>
  public virtual void Remove(uint index) {
    StorageSWIGPINVOKE.IAcquisitionUnitCollection_Remove__SWIG_0(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Remove(string name) {
    StorageSWIGPINVOKE.IAcquisitionUnitCollection_Remove__SWIG_1(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
