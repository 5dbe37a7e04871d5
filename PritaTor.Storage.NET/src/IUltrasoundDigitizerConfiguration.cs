/*
 * Wraps a native ultrasound digitizer configuration. It offers the same recurrence mode and
 * technology support queries as IUltrasoundConfiguration, reusing that class's RecurrenceMode
 * enum, plus access to a per-technology configuration object. Calls go through StorageSWIGPINVOKE
 * with enums as int and rethrow any pending native exception. The wrapper holds one native
 * pointer, which Dispose frees only when ownership was given.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IUltrasoundDigitizerConfiguration : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IUltrasoundDigitizerConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IUltrasoundDigitizerConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IUltrasoundDigitizerConfiguration() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IUltrasoundDigitizerConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// RecurrenceMode is shared with IUltrasoundConfiguration, so both wrappers map the same
  /// integers: Automatic 0 and Manual 1.
  /// </summary>
  public virtual IUltrasoundConfiguration.RecurrenceMode GetRecurrenceMode() {
    IUltrasoundConfiguration.RecurrenceMode ret = (IUltrasoundConfiguration.RecurrenceMode)StorageSWIGPINVOKE.IUltrasoundDigitizerConfiguration_GetRecurrenceMode(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetRecurrenceMode(IUltrasoundConfiguration.RecurrenceMode mode) {
    StorageSWIGPINVOKE.IUltrasoundDigitizerConfiguration_SetRecurrenceMode(swigCPtr, (int)mode);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsTechnologySupported(UltrasoundTechnology technology) {
    bool ret = StorageSWIGPINVOKE.IUltrasoundDigitizerConfiguration_IsTechnologySupported(swigCPtr, (int)technology);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned wrapper owns its native object and is null when the native call returns a zero
  /// pointer; a pending exception is raised only after that wrapper is built.
  /// </summary>
  public virtual IDigitizerTechnologyConfiguration GetDigitizerTechnologyConfiguration(UltrasoundTechnology technology) {
    IntPtr cPtr = StorageSWIGPINVOKE.IUltrasoundDigitizerConfiguration_GetDigitizerTechnologyConfiguration(swigCPtr, (int)technology);
    IDigitizerTechnologyConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IDigitizerTechnologyConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
