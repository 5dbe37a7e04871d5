/*
 * Wraps a native collection of digital output pins, reporting its size and handing out pin
 * wrappers by index. Ownership and disposal follow the same handle-and-flag pattern as the pin
 * wrapper. Every call checks for an exception recorded by the native side before returning.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDigitalOutputPinCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  
  internal IDigitalOutputPinCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(IDigitalOutputPinCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDigitalOutputPinCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDigitalOutputPinCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IDigitalOutputPinCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitalOutputPin GetPin(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitalOutputPinCollection_GetPin(swigCPtr, index);
    // A zero pointer becomes null; otherwise each call builds a fresh owning wrapper, so the
    // caller should dispose every pin it gets.
    IDigitalOutputPin ret = (cPtr == IntPtr.Zero) ? null : new IDigitalOutputPin(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
