/*
 * Wraps a native tubular geometry, a kind of IGeometry, exposing its length, diameter, scan path
 * and outside cylinder surface for reading. Each query passes this wrapper's handle to
 * StorageSWIGPINVOKE and rethrows any pending native exception. Disposal releases this wrapper's
 * pointer first and then the IGeometry base's upcast pointer.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITubularGeometry : IGeometry {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base gets the upcast pointer with ownership true; cMemoryOwn governs only this layer's
  /// pointer.
  /// </summary>
  internal ITubularGeometry(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ITubularGeometry_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITubularGeometry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITubularGeometry() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ITubularGeometry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual double GetLength() {
    double ret = StorageSWIGPINVOKE.ITubularGeometry_GetLength(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetDiameter() {
    double ret = StorageSWIGPINVOKE.ITubularGeometry_GetDiameter(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ScanPath GetScanPath() {
    // The native int is cast to ScanPath without validation, so an unlisted value comes back as an
    // undefined enum value rather than an error.
    ScanPath ret = (ScanPath)StorageSWIGPINVOKE.ITubularGeometry_GetScanPath(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICylinderSurface GetOutsideSurface() {
    IntPtr cPtr = StorageSWIGPINVOKE.ITubularGeometry_GetOutsideSurface(swigCPtr);
    // The new ICylinderSurface owns its native object; a zero pointer gives null.
    ICylinderSurface ret = (cPtr == IntPtr.Zero) ? null : new ICylinderSurface(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
