/*
 * Wraps a native conventional probe as an IProbe and adds transducer and single-element connector
 * access. Ownership uses the same two-handle scheme: the IProbe base owns the upcast pointer, the
 * derived pointer is deleted only when cMemoryOwn was true, and the derived handle is released
 * before base.Dispose runs.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IProbeConventional : IProbe {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal IProbeConventional(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IProbeConventional_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IProbeConventional obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IProbeConventional() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IProbeConventional(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Same dispatch as IProbe.GetWedge, except that the wrapper that the native transducer type picks
  /// owns the returned pointer. The pending error is checked before the null test.
  /// </summary>
  public virtual ITransducer GetTransducer() {
    IntPtr cPtr = StorageSWIGPINVOKE.IProbeConventional_GetTransducer__SWIG_0(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if (cPtr == IntPtr.Zero) return null;
    // For example, a RectangularArray type yields an ITransducerRectangularArray that holds cPtr
    // with ownership true.
    switch ((TransducerType)StorageSWIGPINVOKE.GetTransducerType(new HandleRef(null, cPtr))) {
      case TransducerType.ConventionalRound:
        return new ITransducerConventionalRound(cPtr, true);
      case TransducerType.ConventionalRectangular:
        return new ITransducerConventionalRectangular(cPtr, true);
      case TransducerType.RectangularArray:
        return new ITransducerRectangularArray(cPtr, true);
      // Only Unknown throws. A value that is not listed returns null, and cPtr is left unwrapped.
      case TransducerType.Unknown:
        throw new InvalidCastException("Bad cast of transducer type.");
      default:
        return null;
    }
  }

  public virtual void SetTransducer(ITransducer transducer) {
    // ITransducer.getCPtr supplies the handle for whichever transducer wrapper is passed in.
    StorageSWIGPINVOKE.IProbeConventional_SetTransducer(swigCPtr, ITransducer.getCPtr(transducer));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ISingleElementConnector GetConnector() {
    IntPtr cPtr = StorageSWIGPINVOKE.IProbeConventional_GetConnector__SWIG_0(swigCPtr);
    // Returns an owning wrapper, or null for a zero pointer. It is built before the pending check,
    // so on error it is left for its finalizer.
    ISingleElementConnector ret = (cPtr == IntPtr.Zero) ? null : new ISingleElementConnector(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
