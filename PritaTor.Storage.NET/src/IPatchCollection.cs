/*
 * Wraps a native collection of patches and exposes its count and indexed access through
 * StorageSWIGPINVOKE calls, each of which rethrows any pending native exception. Dispose deletes
 * the native collection only when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

public class IPatchCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IPatchCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPatchCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPatchCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IPatchCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IPatchCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new owning IPatch for the pointer returned at arg0, so two calls with the
  /// same index give two separate wrappers, and a zero pointer gives null. No bounds check is made
  /// on the managed side.
  /// </summary>
  public virtual IPatch GetPatch(uint arg0) {
    IntPtr cPtr = StorageSWIGPINVOKE.IPatchCollection_GetPatch__SWIG_0(swigCPtr, arg0);
    IPatch ret = (cPtr == IntPtr.Zero) ? null : new IPatch(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
