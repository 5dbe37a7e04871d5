/*
 * Wraps a native name/value field whose name and value can be read and replaced. Getters copy the
 * native UTF-16 text into managed strings, and setters pass the string argument straight to native
 * code. After each call a pending native exception is rethrown, and the native object is deleted
 * on Dispose or finalization only when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ICustomField : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ICustomField(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICustomField obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICustomField() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ICustomField(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    // Returns null when native code hands back a zero pointer.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.ICustomField_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetName(string name) {
    StorageSWIGPINVOKE.ICustomField_SetName(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetValue() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.ICustomField_GetValue(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The argument, though named name, is forwarded to ICustomField_SetValue and becomes the field's
  /// value.
  /// </summary>
  public virtual void SetValue(string name) {
    StorageSWIGPINVOKE.ICustomField_SetValue(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
