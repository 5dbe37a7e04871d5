/*
 * Wraps a native collection of custom fields, with counting, adding, lookup by name or index, and
 * removal by index. Each method that yields a field wraps the returned native pointer in a new
 * owning ICustomField, so the caller receives an independent wrapper to dispose, or null when the
 * native side returns a zero pointer. Every call ends by rethrowing any exception the native side
 * left pending.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ICustomFieldCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ICustomFieldCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICustomFieldCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICustomFieldCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ICustomFieldCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.ICustomFieldCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned wrapper refers to whatever field native code hands back; null means native code
  /// returned no pointer.
  /// </summary>
  public virtual ICustomField Add(string name, string value) {
    IntPtr cPtr = StorageSWIGPINVOKE.ICustomFieldCollection_Add(swigCPtr, name, value);
    ICustomField ret = (cPtr == IntPtr.Zero) ? null : new ICustomField(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null signals that native code found no field for name; a lookup miss throws here only if
  /// native code sets a pending exception.
  /// </summary>
  public virtual ICustomField FindCustomField(string name) {
    IntPtr cPtr = StorageSWIGPINVOKE.ICustomFieldCollection_FindCustomField__SWIG_0(swigCPtr, name);
    ICustomField ret = (cPtr == IntPtr.Zero) ? null : new ICustomField(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICustomField GetCustomField(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.ICustomFieldCollection_GetCustomField__SWIG_0(swigCPtr, index);
    ICustomField ret = (cPtr == IntPtr.Zero) ? null : new ICustomField(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes by position; ICustomField wrappers obtained earlier are not updated here.
  /// </summary>
  public virtual void Remove(uint index) {
    StorageSWIGPINVOKE.ICustomFieldCollection_Remove(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
