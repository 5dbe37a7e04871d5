/*
 * Wraps a native element with an id, primary and secondary indices and an enabled flag, each read
 * and written through separate native calls. Getters and setters forward the held handle and value
 * unchanged and then rethrow any exception the native call recorded. Nothing is cached on the
 * managed side, so every read goes to the native object. Disposal deletes the native object only
 * when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IElement : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  
  /// <summary>
  /// cMemoryOwn decides whether Dispose or the finalizer deletes the native element;
  /// IElementCollection.GetElement passes true.
  /// </summary>
  internal IElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(IElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElement() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int GetId() {
    int ret = StorageSWIGPINVOKE.IElement_GetId(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetPrimaryIndex() {
    int ret = StorageSWIGPINVOKE.IElement_GetPrimaryIndex(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetSecondaryIndex() {
    int ret = StorageSWIGPINVOKE.IElement_GetSecondaryIndex(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsEnabled() {
    bool ret = StorageSWIGPINVOKE.IElement_IsEnabled(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetId(int id) {
    // Any int, including negative values, is passed through; the managed side enforces no
    // uniqueness or range.
    StorageSWIGPINVOKE.IElement_SetId(swigCPtr, id);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPrimaryIndex(int primaryIndex) {
    StorageSWIGPINVOKE.IElement_SetPrimaryIndex(swigCPtr, primaryIndex);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetSecondaryIndex(int secondaryIndex) {
    StorageSWIGPINVOKE.IElement_SetSecondaryIndex(swigCPtr, secondaryIndex);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This single call both enables and disables, depending on isEnabled; IsEnabled reads the flag
  /// back.
  /// </summary>
  public virtual void Enable(bool isEnabled) {
    StorageSWIGPINVOKE.IElement_Enable(swigCPtr, isEnabled);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
