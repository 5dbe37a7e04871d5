/*
 * Wraps a native digitizer technology object and exposes its pulser voltage. It also provides
 * accessors for related native objects: a beam set factory, connectors, available pulser voltages,
 * and band-pass and smoothing filters. Every accessor forwards the stored handle to the interop
 * layer, turns a zero result pointer into null, and otherwise wraps the result as an owning
 * object. After each native call, any recorded native exception is rethrown before the value is
 * returned.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDigitizerTechnology : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  
  internal IDigitizerTechnology(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    // HandleRef ties this wrapper to the pointer so the garbage collector keeps the wrapper alive
    // for the duration of each interop call that receives it.
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(IDigitizerTechnology obj) {
    // Lets callers pass a null wrapper to native code as a zero handle instead of dereferencing
    // null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDigitizerTechnology() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A non-owning wrapper only forgets the pointer; the native object is left for its owner
        // to delete.
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDigitizerTechnology(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, including after the handle is already cleared, so the finalizer does
      // not run after an explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  public virtual IBeamSetFactory GetBeamSetFactory() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizerTechnology_GetBeamSetFactory(swigCPtr);
    // Each call returns a new owning wrapper; disposing it deletes the native object it points to.
    IBeamSetFactory ret = (cPtr == IntPtr.Zero) ? null : new IBeamSetFactory(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnectorCollection GetConnectorCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizerTechnology_GetConnectorCollection(swigCPtr);
    IConnectorCollection ret = (cPtr == IntPtr.Zero) ? null : new IConnectorCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetPulserVoltage() {
    double ret = StorageSWIGPINVOKE.IDigitizerTechnology_GetPulserVoltage(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPulserVoltage(double voltage) {
    StorageSWIGPINVOKE.IDigitizerTechnology_SetPulserVoltage(swigCPtr, voltage);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IPulserVoltageCollection GetPulserVoltageCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizerTechnology_GetPulserVoltageCollection(swigCPtr);
    IPulserVoltageCollection ret = (cPtr == IntPtr.Zero) ? null : new IPulserVoltageCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitalBandPassFilterCollection GetDigitalBandPassFilterCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizerTechnology_GetDigitalBandPassFilterCollection(swigCPtr);
    IDigitalBandPassFilterCollection ret = (cPtr == IntPtr.Zero) ? null : new IDigitalBandPassFilterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISmoothingFilterCollection GetSmoothingFilterCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizerTechnology_GetSmoothingFilterCollection(swigCPtr);
    ISmoothingFilterCollection ret = (cPtr == IntPtr.Zero) ? null : new ISmoothingFilterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
