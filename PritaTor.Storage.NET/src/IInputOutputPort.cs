/*
 * Wraps a native input/output port, exposing its name, an acquisition unit name and its pins. Pins
 * can be walked by index up to GetPinCount or found by the signal they carry. Both lookups return
 * a new IPin that owns its native object, or null for a zero pointer, and each call throws any
 * error the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class IInputOutputPort : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IInputOutputPort(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IInputOutputPort obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInputOutputPort() {
    Dispose();
  }

  /// <summary>
  /// Dispose zeroes the handle even for a non-owning wrapper, so any later call on this object
  /// passes a null pointer to the native side.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IInputOutputPort(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IInputOutputPort_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetAcquisitionUnitName() {
    // Both name getters copy UTF-16 text from the returned native pointer, and a zero pointer
    // yields null rather than an empty string.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IInputOutputPort_GetAcquisitionUnitName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetPinCount() {
    uint ret = StorageSWIGPINVOKE.IInputOutputPort_GetPinCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IPin GetPin(uint index) {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IInputOutputPort_GetPin__SWIG_0(swigCPtr, index);
    IPin ret = (cPtr == global::System.IntPtr.Zero) ? null : new IPin(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IPin FindPin(PinSignal sig) {
    // The PinSignal is sent as its underlying integer, and a zero pointer from the native lookup
    // reaches the caller as null.
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IInputOutputPort_FindPin__SWIG_0(swigCPtr, (int)sig);
    IPin ret = (cPtr == global::System.IntPtr.Zero) ? null : new IPin(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
