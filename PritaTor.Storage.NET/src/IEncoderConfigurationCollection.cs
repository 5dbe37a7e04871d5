/*
 * Wraps a native collection of encoder configurations that can be counted, indexed, added to from
 * an encoder sensor and removed from by index. Returned configurations are new wrappers that own
 * their native pointers. Every call rethrows a pending native exception before returning.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IEncoderConfigurationCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IEncoderConfigurationCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEncoderConfigurationCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEncoderConfigurationCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IEncoderConfigurationCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IEncoderConfigurationCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IEncoderConfiguration GetEncoderConfiguration(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEncoderConfigurationCollection_GetEncoderConfiguration__SWIG_0(swigCPtr, index);
    // A zero pointer yields null; otherwise the new wrapper deletes the native configuration when
    // it is disposed.
    IEncoderConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IEncoderConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IEncoderConfiguration Add(IEncoderSensor encoder) {
    // A null sensor is sent as a zero handle through getCPtr, and the sensor wrapper keeps its own
    // ownership. The result is an owning wrapper, or null for a zero pointer.
    IntPtr cPtr = StorageSWIGPINVOKE.IEncoderConfigurationCollection_Add(swigCPtr, IEncoderSensor.getCPtr(encoder));
    IEncoderConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IEncoderConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Remove(uint index) {
    // Nothing here checks the index against GetCount, so errors from the native removal reach the
    // caller only through the pending-exception check below.
    StorageSWIGPINVOKE.IEncoderConfigurationCollection_Remove(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
