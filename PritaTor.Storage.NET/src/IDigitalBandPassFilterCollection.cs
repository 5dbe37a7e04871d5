/*
 * An indexed native collection of digital filters. GetCount gives its size, and
 * GetDigitalBandPassFilter returns a new owning wrapper for the item at an index, or null when
 * native code returns a zero pointer. A native error recorded in either call is rethrown as a
 * managed exception.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDigitalBandPassFilterCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IDigitalBandPassFilterCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDigitalBandPassFilterCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDigitalBandPassFilterCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDigitalBandPassFilterCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    // Unsigned count. Zero means an empty collection.
    uint ret = StorageSWIGPINVOKE.IDigitalBandPassFilterCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitalBandPassFilter GetDigitalBandPassFilter(uint index) {
    // The index is not checked in managed code. Errors recorded by the native call are thrown on
    // the line after wrapping.
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitalBandPassFilterCollection_GetDigitalBandPassFilter(swigCPtr, index);
    // Each call creates a new wrapper that owns the returned native pointer. Each one should be
    // disposed.
    IDigitalBandPassFilter ret = (cPtr == IntPtr.Zero) ? null : new IDigitalBandPassFilter(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
