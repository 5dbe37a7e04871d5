/*
 * Wraps a native collection of element delays, reporting its count and returning delay wrappers by
 * index. Native calls use the held handle and rethrow any recorded native exception. Disposal
 * follows the owning-flag pattern shared by these wrappers.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IElementDelayCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  
  internal IElementDelayCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(IElementDelayCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElementDelayCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IElementDelayCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IElementDelayCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The unsigned index goes to native code unchecked; a zero pointer becomes null, otherwise a new
  /// owning IElementDelay is returned, which the caller must dispose.
  /// </summary>
  public virtual IElementDelay GetElementDelay(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IElementDelayCollection_GetElementDelay(swigCPtr, index);
    IElementDelay ret = (cPtr == IntPtr.Zero) ? null : new IElementDelay(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
