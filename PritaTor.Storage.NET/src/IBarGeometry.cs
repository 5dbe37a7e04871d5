/*
 * Wraps a native bar geometry as a subtype of ITubularGeometry and adds no members of its own. It
 * holds its own handle alongside the base one made from an upcast pointer. Dispose releases its
 * own pointer first if owned, then runs the base disposal.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IBarGeometry : ITubularGeometry {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal IBarGeometry(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IBarGeometry_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBarGeometry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBarGeometry() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IBarGeometry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
