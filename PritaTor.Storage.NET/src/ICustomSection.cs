/*
 * Wraps a native named block of data, reporting its name, its size and the native address of its
 * contents. GetData returns that address unchanged and copies nothing, so reading or writing
 * through it is up to the caller, for example with Marshal.Copy.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ICustomSection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ICustomSection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICustomSection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICustomSection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ICustomSection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.ICustomSection_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetSize() {
    uint ret = StorageSWIGPINVOKE.ICustomSection_GetSize(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nothing here ties the returned address to this wrapper's lifetime; HandleRef keeps the wrapper
  /// alive only during the native call itself, not while the caller uses the address.
  /// </summary>
  public virtual IntPtr GetData() {
    IntPtr ret = StorageSWIGPINVOKE.ICustomSection_GetData__SWIG_0(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
