/*
 * Wraps a native specimen and returns its material and geometry as new wrappers. GetMaterial hands
 * back an IMaterial that owns its pointer, while GetGeometry inspects the native geometry type and
 * returns the matching subclass without taking ownership.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ISpecimen : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ISpecimen(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISpecimen obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISpecimen() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ISpecimen(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IMaterial GetMaterial() {
    IntPtr cPtr = StorageSWIGPINVOKE.ISpecimen_GetMaterial__SWIG_0(swigCPtr);
    IMaterial ret = (cPtr == IntPtr.Zero) ? null : new IMaterial(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IGeometry GetGeometry() {
    IntPtr cPtr = StorageSWIGPINVOKE.ISpecimen_GetGeometry__SWIG_0(swigCPtr);
    // Unlike GetMaterial, the pending exception is checked before any wrapper is built, so no
    // wrapper is created for a failed call.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if (cPtr == IntPtr.Zero)
        return null;
    // The type tag selects the wrapper: for example, plate gives IPlateGeometry, and any tag other
    // than plate, pipe or bar throws InvalidCastException.
    GeometryType oGeometryType = (GeometryType)StorageSWIGPINVOKE.GetGeometryType(new System.Runtime.InteropServices.HandleRef(null, cPtr));
    switch(oGeometryType) {
    case GeometryType.plate:
        // False ownership means disposing the returned geometry leaves the native object alive.
        return new IPlateGeometry(cPtr, false);
    case GeometryType.pipe:
        return new IPipeGeometry(cPtr, false);
    case GeometryType.bar:
        return new IBarGeometry(cPtr, false);
    default:
        throw new System.InvalidCastException();
    }
  }

}

}
