/*
 * Wraps a native list of unsigned identifiers that can be counted, read by index, appended to, and
 * removed from by index. Each call forwards the stored handle to the native library and turns any
 * error the native side left pending into a thrown managed exception before returning.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IIdentifierCollection : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IIdentifierCollection(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so it can be passed to a native call as a null pointer;
  /// otherwise the wrapper's own handle is returned.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IIdentifierCollection obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIdentifierCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IIdentifierCollection(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IIdentifierCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetIdentifier(uint index) {
    uint ret = StorageSWIGPINVOKE.IIdentifierCollection_GetIdentifier(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Add takes the identifier value itself, while Remove and GetIdentifier take a position, so
  /// removing identifier 7 means first finding the index where it sits.
  /// </summary>
  public virtual void Add(uint identifier) {
    StorageSWIGPINVOKE.IIdentifierCollection_Add(swigCPtr, identifier);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Remove(uint index) {
    StorageSWIGPINVOKE.IIdentifierCollection_Remove(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
