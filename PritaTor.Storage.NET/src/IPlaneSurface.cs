/*
 * Wraps a native plane surface as an IMappingUV and adds no members beyond lifetime. The base
 * holds the upcast pointer, which it always owns. Dispose deletes the derived pointer only when
 * cMemoryOwn was true and then calls base.Dispose.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IPlaneSurface : IMappingUV {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal IPlaneSurface(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IPlaneSurface_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPlaneSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPlaneSurface() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IPlaneSurface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
