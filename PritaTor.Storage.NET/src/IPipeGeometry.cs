/*
 * Wraps a native pipe geometry as an ITubularGeometry and adds wall thickness and the inside
 * surface. Ownership uses the same two-handle scheme: the base gets the upcast pointer with
 * ownership true, the derived pointer is deleted only when cMemoryOwn was true, and the derived
 * handle is released before base.Dispose runs.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IPipeGeometry : ITubularGeometry {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal IPipeGeometry(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IPipeGeometry_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPipeGeometry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPipeGeometry() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IPipeGeometry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual double GetThickness() {
    // The thickness is read live from native on every call, with no caching here.
    double ret = StorageSWIGPINVOKE.IPipeGeometry_GetThickness(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICylinderSurface GetInsideSurface() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPipeGeometry_GetInsideSurface(swigCPtr);
    // Each call returns a new owning ICylinderSurface, or null for a zero pointer. The wrapper is
    // built before the pending check, so on error it is left for its finalizer.
    ICylinderSurface ret = (cPtr == IntPtr.Zero) ? null : new ICylinderSurface(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
