/*
 * Wraps native digitizing settings and hands out wrappers for its filter, amplitude and time
 * settings. Each getter calls the interop layer with the held handle, returns null for a zero
 * pointer, and builds an owning wrapper otherwise. It then rethrows any native exception recorded
 * during the call. Disposal deletes the native object only when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDigitizingSettings : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  
  internal IDigitizingSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(IDigitizingSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDigitizingSettings() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDigitizingSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called whether or not anything was freed, so disposing twice does nothing further.
      GC.SuppressFinalize(this);
    }
  }

  public virtual IFilterSettings GetFilterSettings() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizingSettings_GetFilterSettings(swigCPtr);
    // Every call creates a separate owning wrapper around whatever pointer the native side
    // returns, so each result needs its own Dispose.
    IFilterSettings ret = (cPtr == IntPtr.Zero) ? null : new IFilterSettings(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAmplitudeSettings GetAmplitudeSettings() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizingSettings_GetAmplitudeSettings(swigCPtr);
    IAmplitudeSettings ret = (cPtr == IntPtr.Zero) ? null : new IAmplitudeSettings(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ITimeSettings GetTimeSettings() {
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitizingSettings_GetTimeSettings(swigCPtr);
    ITimeSettings ret = (cPtr == IntPtr.Zero) ? null : new ITimeSettings(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
