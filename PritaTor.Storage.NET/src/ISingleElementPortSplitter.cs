/*
 * Wraps a native port splitter that is also an IMultiElementConnector. It reports how many ports
 * it has, hands out each port as an owned ISinglePulserReceiverPort, and routes a port to a pin.
 * The object carries two handles: its own pointer in swigCPtr and, in the base class, the pointer
 * produced by the upcast call.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ISingleElementPortSplitter : IMultiElementConnector {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always owns the upcast pointer, while swigCMemOwnDerived records whether this wrapper
  /// owns the derived pointer passed in.
  /// </summary>
  internal ISingleElementPortSplitter(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ISingleElementPortSplitter_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISingleElementPortSplitter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISingleElementPortSplitter() {
    Dispose();
  }

  /// <summary>
  /// Releases the derived handle first, then calls base.Dispose so the upcast handle is released
  /// too; both steps are guarded, so repeated calls do nothing.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ISingleElementPortSplitter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual uint GetPortCount() {
    uint ret = StorageSWIGPINVOKE.ISingleElementPortSplitter_GetPortCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISinglePulserReceiverPort GetPort(uint port) {
    IntPtr cPtr = StorageSWIGPINVOKE.ISingleElementPortSplitter_GetPort__SWIG_0(swigCPtr, port);
    ISinglePulserReceiverPort ret = (cPtr == IntPtr.Zero) ? null : new ISinglePulserReceiverPort(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPortRouting(uint port, uint pin) {
    StorageSWIGPINVOKE.ISingleElementPortSplitter_SetPortRouting(swigCPtr, port, pin);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
