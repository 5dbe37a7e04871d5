/*
 * Wraps a native firing-beam set. It returns the associated beam set, the pulser and receiver
 * connectors with their pins and pin ids, and an indexed collection of IFiringBeam entries.
 * GetFiringBeamCount reports the size of that collection, and GetFiringBeam fetches one entry by
 * uint index. Object getters return a new owning wrapper, or null for a zero pointer, and every
 * call rethrows a pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {
public class IFiringBeamSet : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native set object.
  /// </summary>
  internal IFiringBeamSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFiringBeamSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFiringBeamSet() {
    Dispose();
  }

  /// <summary>
  /// Deletes an owned native object once, then zeroes the handle, so repeated calls do nothing
  /// further.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IFiringBeamSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IBeamSet GetBeamSet() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFiringBeamSet_GetBeamSet(swigCPtr);
    IBeamSet ret = (cPtr == IntPtr.Zero) ? null : new IBeamSet(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pulser and receiver connectors come from separate native calls, and each result is its own
  /// owning wrapper.
  /// </summary>
  public virtual IConnector GetPulserConnector() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFiringBeamSet_GetPulserConnector(swigCPtr);
    IConnector ret = (cPtr == IntPtr.Zero) ? null : new IConnector(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pin and the pin id are read through different native functions; neither is computed from
  /// the other in this wrapper.
  /// </summary>
  public virtual uint GetPulserPin() {
    uint ret = StorageSWIGPINVOKE.IFiringBeamSet_GetPulserPin(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnector GetReceiverConnector() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFiringBeamSet_GetReceiverConnector(swigCPtr);
    IConnector ret = (cPtr == IntPtr.Zero) ? null : new IConnector(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetReceiverPin() {
    uint ret = StorageSWIGPINVOKE.IFiringBeamSet_GetReceiverPin(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetFiringBeamCount() {
    uint ret = StorageSWIGPINVOKE.IFiringBeamSet_GetFiringBeamCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is forwarded unchanged. An index that native code does not accept can surface here only
  /// as null from a zero pointer or as the pending exception thrown below.
  /// </summary>
  public virtual IFiringBeam GetFiringBeam(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IFiringBeamSet_GetFiringBeam(swigCPtr, index);
    IFiringBeam ret = (cPtr == IntPtr.Zero) ? null : new IFiringBeam(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetPulserPinId() {
    uint ret = StorageSWIGPINVOKE.IFiringBeamSet_GetPulserPinId(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the receiver counterpart of GetPulserPinId, read through its own native function.
  /// </summary>
  public virtual uint GetReceiverPinId() {
    uint ret = StorageSWIGPINVOKE.IFiringBeamSet_GetReceiverPinId(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
