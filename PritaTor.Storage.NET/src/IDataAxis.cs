/*
 * Wraps a native axis description, reading its minimum, maximum and resolution as doubles and its
 * unit as a DataUnit. Each getter makes one native call through the held handle and rethrows any
 * exception native code left pending. The native object is deleted on Dispose, or by the finalizer
 * if Dispose is never called, only when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDataAxis : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IDataAxis(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDataAxis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDataAxis() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDataAxis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual double GetMin() {
    double ret = StorageSWIGPINVOKE.IDataAxis_GetMin(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetMax() {
    double ret = StorageSWIGPINVOKE.IDataAxis_GetMax(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetResolution() {
    double ret = StorageSWIGPINVOKE.IDataAxis_GetResolution(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual DataUnit GetUnit() {
    int ret = StorageSWIGPINVOKE.IDataAxis_GetUnit(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    // The cast does not check the value, so an int that matches no DataUnit member still comes
    // back as a DataUnit.
    return (DataUnit)ret;
  }

}

}
