/*
 * Wraps a native collection of gate configurations. Items are reached by unsigned index or by
 * name, added by name and removed either way. Each lookup or Add returns a new IGateConfiguration
 * marked as owner, or null when native returns a zero pointer. Each call rethrows any pending
 * native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {
public class IGateConfigurationCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IGateConfigurationCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IGateConfigurationCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGateConfigurationCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IGateConfigurationCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IGateConfigurationCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the __SWIG_0 native overload. An out-of-range index is handled natively.
  /// </summary>
  public virtual IGateConfiguration GetGateConfiguration(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IGateConfigurationCollection_GetGateConfiguration__SWIG_0(swigCPtr, index);
    IGateConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IGateConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the configuration native creates for this name, wrapped as owner. How a duplicate name
  /// is handled is decided natively, and any error arrives through the pending-exception rethrow.
  /// </summary>
  public virtual IGateConfiguration Add(string name) {
    IntPtr cPtr = StorageSWIGPINVOKE.IGateConfigurationCollection_Add(swigCPtr, name);
    IGateConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IGateConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes by unsigned index through native entry __SWIG_0.
  /// </summary>
  public virtual void Remove(uint index) {
    StorageSWIGPINVOKE.IGateConfigurationCollection_Remove__SWIG_0(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes by name through a separate native entry, __SWIG_1.
  /// </summary>
  public virtual void Remove(string name) {
    StorageSWIGPINVOKE.IGateConfigurationCollection_Remove__SWIG_1(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A name that native does not find gives null, unless native queued an exception, which is
  /// thrown instead.
  /// </summary>
  public virtual IGateConfiguration FindGate(string gateName) {
    IntPtr cPtr = StorageSWIGPINVOKE.IGateConfigurationCollection_FindGate__SWIG_0(swigCPtr, gateName);
    IGateConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IGateConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
