/*
 * Wraps a native collection of elements, exposing its count and a lookup that returns an element
 * wrapper for an unsigned key. Both calls pass the held handle to native code and rethrow any
 * recorded native exception. Disposal frees the native collection only when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IElementCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  
  internal IElementCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(IElementCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IElementCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A zero pointer from the native lookup comes back as null, otherwise as a new owning IElement
  /// that the caller must dispose.
  /// </summary>
  public virtual IElement GetElement(uint id) {
    IntPtr cPtr = StorageSWIGPINVOKE.IElementCollection_GetElement__SWIG_0(swigCPtr, id);
    IElement ret = (cPtr == IntPtr.Zero) ? null : new IElement(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IElementCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
