/*
 * Wraps a native list of indications that can be counted, indexed, grown and shrunk. Indications
 * come back as new IIndication wrappers that own their native objects, whether fetched by index or
 * just created by Add or AddEx, and a zero pointer becomes null. Each call rethrows any error the
 * native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class IIndicationCollection : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IIndicationCollection(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle to pass to a native call, with a null collection mapped to a zero pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IIndicationCollection obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIndicationCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IIndicationCollection(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IIndicationCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IIndication GetIndication(uint index) {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IIndicationCollection_GetIndication__SWIG_0(swigCPtr, index);
    IIndication ret = (cPtr == global::System.IntPtr.Zero) ? null : new IIndication(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Add takes a beam set name and a signed beam index, while AddEx takes a name and an unsigned
  /// index. Both return a wrapper for the created indication, or null for a zero pointer.
  /// </summary>
  public virtual IIndication Add(string beamsetName, int beamIndex) {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IIndicationCollection_Add(swigCPtr, beamsetName, beamIndex);
    IIndication ret = (cPtr == global::System.IntPtr.Zero) ? null : new IIndication(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Remove takes a position in the list, the same kind of index GetIndication takes, not a value
  /// stored in the indication.
  /// </summary>
  public virtual void Remove(uint index) {
    StorageSWIGPINVOKE.IIndicationCollection_Remove(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IIndication AddEx(string name, uint index) {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IIndicationCollection_AddEx(swigCPtr, name, index);
    IIndication ret = (cPtr == global::System.IntPtr.Zero) ? null : new IIndication(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
