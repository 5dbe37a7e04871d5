/*
 * Wraps a native multi-element splitter, a connector subtype that adds a port count and port
 * lookup. Construction upcasts the pointer so that IMultiElementConnector members work on the same
 * native object. Dispose deletes this class's pointer and then calls base.Dispose, which deletes
 * the upcast one.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IMultiElementSplitter : IMultiElementConnector {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Even when cMemoryOwn is false, the base receives true and deletes the upcast pointer when
  /// disposed.
  /// </summary>
  internal IMultiElementSplitter(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IMultiElementSplitter_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IMultiElementSplitter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMultiElementSplitter() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IMultiElementSplitter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual uint GetPortCount() {
    uint ret = StorageSWIGPINVOKE.IMultiElementSplitter_GetPortCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IMultiPulserReceiverPort GetPort(uint pos) {
    // Each call creates a new owning port wrapper, so repeated calls for the same pos give
    // distinct managed objects.
    IntPtr cPtr = StorageSWIGPINVOKE.IMultiElementSplitter_GetPort__SWIG_0(swigCPtr, pos);
    IMultiPulserReceiverPort ret = (cPtr == IntPtr.Zero) ? null : new IMultiPulserReceiverPort(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
