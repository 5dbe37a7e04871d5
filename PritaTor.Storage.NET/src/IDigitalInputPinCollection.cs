/*
 * An indexed native collection of digital input pins. GetCount reports its size, and GetPin
 * returns a new owning IDigitalInputPin for an index, or null when native code returns a zero
 * pointer. Native errors recorded during either call are rethrown as managed exceptions.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDigitalInputPinCollection : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native collection.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IDigitalInputPinCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDigitalInputPinCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDigitalInputPinCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDigitalInputPinCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IDigitalInputPinCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitalInputPin GetPin(uint index) {
    // Managed code does no range check on the index.
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitalInputPinCollection_GetPin(swigCPtr, index);
    // The returned wrapper owns the native pointer, and disposing it deletes that pointer.
    IDigitalInputPin ret = (cPtr == IntPtr.Zero) ? null : new IDigitalInputPin(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
