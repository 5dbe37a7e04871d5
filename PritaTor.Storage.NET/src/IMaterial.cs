/*
 * Exposes a native material's name and its longitudinal and shear velocities to .NET as get/set
 * pairs over one pointer. Each accessor calls StorageSWIGPINVOKE and rethrows any exception that
 * native code left pending. Dispose deletes the native object once when this wrapper owns it and
 * zeroes the handle, so later Dispose calls do nothing.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IMaterial : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IMaterial(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IMaterial obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMaterial() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IMaterial(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    // The native getter returns a pointer to a null-terminated UTF-16 string, which PtrToStringUni
    // copies into a managed string; a zero pointer gives null.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IMaterial_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetName(string name) {
    StorageSWIGPINVOKE.IMaterial_SetName(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetLongitudinalVelocity() {
    // This wrapper does no unit conversion or range check; the double passes to and from native
    // code unchanged.
    double ret = StorageSWIGPINVOKE.IMaterial_GetLongitudinalVelocity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetLongitudinalVelocity(double velocity) {
    StorageSWIGPINVOKE.IMaterial_SetLongitudinalVelocity(swigCPtr, velocity);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetShearVelocity() {
    double ret = StorageSWIGPINVOKE.IMaterial_GetShearVelocity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetShearVelocity(double velocity) {
    StorageSWIGPINVOKE.IMaterial_SetShearVelocity(swigCPtr, velocity);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
