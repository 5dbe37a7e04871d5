/*
 * Exposes an indexed list of beam keys that is itself an extended A-scan buffer key. A caller
 * reads GetCount and then asks for indices from 0 up to one less than that count. Each GetBeamKey
 * call returns a new IAscanBufferBeamKey that owns both of its native handles, or null for a zero
 * pointer.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IAscanBufferBeamKeyCollection : IAscanBufferKeyEx {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Ownership of the upcast pointer is always given to the base, so the base deletes it on
  /// disposal even when cMemoryOwn is false.
  /// </summary>
  internal IAscanBufferBeamKeyCollection(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IAscanBufferBeamKeyCollection_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAscanBufferBeamKeyCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAscanBufferBeamKeyCollection() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IAscanBufferBeamKeyCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IAscanBufferBeamKeyCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is not checked against GetCount here; an out-of-range request surfaces as a null
  /// result or a rethrown pending exception.
  /// </summary>
  public virtual IAscanBufferBeamKey GetBeamKey(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAscanBufferBeamKeyCollection_GetBeamKey(swigCPtr, index);
    IAscanBufferBeamKey ret = (cPtr == IntPtr.Zero) ? null : new IAscanBufferBeamKey(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
