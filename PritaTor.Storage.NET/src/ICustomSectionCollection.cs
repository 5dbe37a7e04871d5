/*
 * Wraps a native collection of custom sections, supporting lookup by name or index, adding a named
 * section of a given size, removal by name, counting and reset. Methods that yield a section wrap
 * the native pointer in a new ICustomSection that owns it, or return null for a zero pointer. Each
 * call forwards the held handle to a native function and rethrows any exception native code left
 * pending.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ICustomSectionCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ICustomSectionCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICustomSectionCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICustomSectionCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ICustomSectionCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual ICustomSection FindCustomSection(string name) {
    IntPtr cPtr = StorageSWIGPINVOKE.ICustomSectionCollection_FindCustomSection__SWIG_0(swigCPtr, name);
    ICustomSection ret = (cPtr == IntPtr.Zero) ? null : new ICustomSection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICustomSection GetCustomSection(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.ICustomSectionCollection_GetCustomSection__SWIG_0(swigCPtr, index);
    ICustomSection ret = (cPtr == IntPtr.Zero) ? null : new ICustomSection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name and uint size are forwarded together; the data address of the section native code
  /// returns is reachable through GetData on the wrapper.
  /// </summary>
  public virtual ICustomSection AddCustomSection(string name, uint size) {
    IntPtr cPtr = StorageSWIGPINVOKE.ICustomSectionCollection_AddCustomSection(swigCPtr, name, size);
    ICustomSection ret = (cPtr == IntPtr.Zero) ? null : new ICustomSection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike ICustomFieldCollection.Remove, removal here is keyed by name rather than by index.
  /// </summary>
  public virtual void Remove(string name) {
    StorageSWIGPINVOKE.ICustomSectionCollection_Remove(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.ICustomSectionCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reset is a single native call with no managed state to clear; this wrapper and any
  /// ICustomSection wrappers keep their handles.
  /// </summary>
  public virtual void Reset() {
    StorageSWIGPINVOKE.ICustomSectionCollection_Reset(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
