/*
 * Wraps a native multi pulser receiver port, reporting its pin count, aperture and first pin id
 * and letting callers attach splitters to it. Both Put methods pass a port count to native code
 * and wrap the returned splitter as an owning object, or return null for a zero pointer. An
 * IMultiElementSplitter returned here is itself a connector whose GetPort yields further port
 * wrappers, so port and splitter wrappers can be chained.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IMultiPulserReceiverPort : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IMultiPulserReceiverPort(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IMultiPulserReceiverPort obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMultiPulserReceiverPort() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IMultiPulserReceiverPort(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetPinCount() {
    uint ret = StorageSWIGPINVOKE.IMultiPulserReceiverPort_GetPinCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetAperture() {
    uint ret = StorageSWIGPINVOKE.IMultiPulserReceiverPort_GetAperture(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IMultiElementSplitter PutMultiElementSplitter(uint portCount) {
    IntPtr cPtr = StorageSWIGPINVOKE.IMultiPulserReceiverPort_PutMultiElementSplitter(swigCPtr, portCount);
    // The splitter constructor upcasts cPtr, so the result carries two native handles and deletes
    // both when disposed.
    IMultiElementSplitter ret = (cPtr == IntPtr.Zero) ? null : new IMultiElementSplitter(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISingleElementPortSplitter PutSingleElementPortSplitter(uint portCount) {
    IntPtr cPtr = StorageSWIGPINVOKE.IMultiPulserReceiverPort_PutSingleElementPortSplitter(swigCPtr, portCount);
    // This follows the same flow as above, but the result is wrapped as an
    // ISingleElementPortSplitter.
    ISingleElementPortSplitter ret = (cPtr == IntPtr.Zero) ? null : new ISingleElementPortSplitter(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetFirstPinId() {
    // The first pin id comes straight from native code; this wrapper does not derive it from the
    // pin count.
    uint ret = StorageSWIGPINVOKE.IMultiPulserReceiverPort_GetFirstPinId(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
