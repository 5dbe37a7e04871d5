/*
 * Wraps a native collection of gates that can be counted, indexed by unsigned position or searched
 * by name. Both lookups return an IGate wrapper marked as owner, or null when native yields a zero
 * pointer. Any exception native queues is rethrown after the call.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {
public class IGateCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IGateCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IGateCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGateCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IGateCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IGateCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new IGate wrapper, even for the same index.
  /// </summary>
  public virtual IGate GetGate(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IGateCollection_GetGate(swigCPtr, index);
    IGate ret = (cPtr == IntPtr.Zero) ? null : new IGate(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A name that native does not resolve to a pointer comes back as null, unless native queued an
  /// exception, which is then thrown. Each call gives a distinct IGate that is marked as owner of
  /// whatever pointer native returned.
  /// </summary>
  public virtual IGate FindByName(string name) {
    IntPtr cPtr = StorageSWIGPINVOKE.IGateCollection_FindByName(swigCPtr, name);
    IGate ret = (cPtr == IntPtr.Zero) ? null : new IGate(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
