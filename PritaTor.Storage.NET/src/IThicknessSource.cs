/*
 * Wraps a native thickness source and hands out its first and second gates as new IThicknessGate
 * wrappers, rethrowing any native error left pending by each call.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IThicknessSource : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IThicknessSource(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    // HandleRef keeps this wrapper reachable while a native call runs, so the finalizer cannot
    // delete the native object in the middle of that call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IThicknessSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IThicknessSource() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          // The ownership flag is cleared before the delete, so a second Dispose or the finalizer
          // never deletes the same object twice.
          StorageSWIGPINVOKE.delete_IThicknessSource(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IThicknessGate GetFirstGate() {
    IntPtr cPtr = StorageSWIGPINVOKE.IThicknessSource_GetFirstGate(swigCPtr);
    // A zero pointer maps to null; otherwise the new gate owns its native object and deletes it in
    // its own Dispose or finalizer.
    IThicknessGate ret = (cPtr == IntPtr.Zero) ? null : new IThicknessGate(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IThicknessGate GetSecondGate() {
    IntPtr cPtr = StorageSWIGPINVOKE.IThicknessSource_GetSecondGate(swigCPtr);
    IThicknessGate ret = (cPtr == IntPtr.Zero) ? null : new IThicknessGate(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
