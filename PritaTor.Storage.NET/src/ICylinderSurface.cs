/*
 * Wraps a native cylinder surface that also acts as an IMappingUV, reading its starting angle and
 * angle length as doubles. It holds its own native pointer, owned according to the constructor
 * flag, while the base wrapper holds the upcast pointer and always owns it. Dispose deletes the
 * derived pointer first and then calls base.Dispose.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ICylinderSurface : IMappingUV {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal ICylinderSurface(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ICylinderSurface_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICylinderSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICylinderSurface() {
    Dispose();
  }

  /// <summary>
  /// lock(this) is held across base.Dispose, and since the base locks the same object, both
  /// releases happen as one step with respect to other Dispose calls.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ICylinderSurface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual double GetAngleBegin() {
    double ret = StorageSWIGPINVOKE.ICylinderSurface_GetAngleBegin(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetAngleLength() {
    double ret = StorageSWIGPINVOKE.ICylinderSurface_GetAngleLength(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
