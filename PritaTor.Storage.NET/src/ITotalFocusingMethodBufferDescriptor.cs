/*
 * Wraps a native descriptor of a total focusing method buffer, giving access to its key and four
 * axes: scan, index, amplitude and ultrasound. Each getter asks StorageSWIGPINVOKE for a pointer
 * and wraps it in a new owning object, or returns null when the pointer is zero.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITotalFocusingMethodBufferDescriptor : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ITotalFocusingMethodBufferDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITotalFocusingMethodBufferDescriptor obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of the
    // access throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITotalFocusingMethodBufferDescriptor() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ITotalFocusingMethodBufferDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // SuppressFinalize runs even when the handle was already zero, so a disposed wrapper never
      // reaches the finalizer.
      GC.SuppressFinalize(this);
    }
  }

  public virtual ITotalFocusingMethodBufferKey GetKey() {
    IntPtr cPtr = StorageSWIGPINVOKE.ITotalFocusingMethodBufferDescriptor_GetKey(swigCPtr);
    // The key wrapper belongs to the caller; disposing it leaves this descriptor's own handle
    // field untouched.
    ITotalFocusingMethodBufferKey ret = (cPtr == IntPtr.Zero) ? null : new ITotalFocusingMethodBufferKey(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDataAxis GetScanAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.ITotalFocusingMethodBufferDescriptor_GetScanAxis(swigCPtr);
    // All four axis getters have this shape: each call returns a distinct IDataAxis wrapper, so
    // two calls give two objects that each delete their own native pointer.
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDataAxis GetIndexAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.ITotalFocusingMethodBufferDescriptor_GetIndexAxis(swigCPtr);
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDataAxis GetAmplitudeAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.ITotalFocusingMethodBufferDescriptor_GetAmplitudeAxis(swigCPtr);
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDataAxis GetUltrasoundAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.ITotalFocusingMethodBufferDescriptor_GetUltrasoundAxis(swigCPtr);
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
