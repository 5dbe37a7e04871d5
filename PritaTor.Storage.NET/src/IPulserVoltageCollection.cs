/*
 * Wraps a native collection of pulser voltages that is read by index. GetCount gives the number of
 * entries, and GetPulserVoltage returns the double at a uint index. Any native error is rethrown
 * as a managed exception.
 */
namespace PritaTor.Storage.NET {
  using System;
  using System.Runtime.InteropServices;

  public class IPulserVoltageCollection : IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native collection.
    /// </summary>
    internal IPulserVoltageCollection(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IPulserVoltageCollection obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IPulserVoltageCollection() {
      Dispose();
    }

    public virtual void Dispose() {
      // The flag is cleared before delete, so a second Dispose or the finalizer skips deletion.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            StorageSWIGPINVOKE.delete_IPulserVoltageCollection(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual uint GetCount() {
      uint ret = StorageSWIGPINVOKE.IPulserVoltageCollection_GetCount(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual double GetPulserVoltage(uint index) {
      // No range check is made here; the index is passed unchanged. For a count of 3, the entries
      // are 0, 1 and 2.
      double ret = StorageSWIGPINVOKE.IPulserVoltageCollection_GetPulserVoltage(swigCPtr, index);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
