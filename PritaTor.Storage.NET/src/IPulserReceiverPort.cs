/*
 * Wraps a native pulser-receiver port, exposing its name and its acquisition unit. Dispose deletes
 * the native object only when this wrapper owns it. Every call rethrows any exception the native
 * layer left pending.
 */
namespace PritaTor.Storage.NET {
  using System;
  using System.Runtime.InteropServices;

  public class IPulserReceiverPort : IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native object.
    /// </summary>
    internal IPulserReceiverPort(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IPulserReceiverPort obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IPulserReceiverPort() {
      Dispose();
    }

    public virtual void Dispose() {
      // Clearing the flag before delete and zeroing the handle make repeated Dispose calls
      // harmless.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            StorageSWIGPINVOKE.delete_IPulserReceiverPort(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual string GetName() {
      // PtrToStringUni copies a null-terminated UTF-16 string into a new managed string. It
      // returns null when the pointer is zero.
      string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IPulserReceiverPort_GetName(swigCPtr));
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IAcquisitionUnit GetAcquisitionUnit() {
      IntPtr cPtr = StorageSWIGPINVOKE.IPulserReceiverPort_GetAcquisitionUnit(swigCPtr);
      // Each call makes a new owning wrapper, or returns null for a zero pointer.
      IAcquisitionUnit ret = (cPtr == IntPtr.Zero) ? null : new IAcquisitionUnit(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
