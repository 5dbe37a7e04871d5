/*
 * Wraps a native capabilities configuration whose one operation adds a digital band-pass filter
 * and returns a wrapper for it. The call forwards the stored handle to StorageSWIGPINVOKE and
 * rethrows any queued native exception. Dispose deletes the native object only when this wrapper
 * owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class ICapabilitiesConfiguration : IDisposable {
  private bool swigCMemOwnBase;

  internal ICapabilitiesConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICapabilitiesConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICapabilitiesConfiguration() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ICapabilitiesConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IDigitalBandPassFilter AddDigitalBandPassFilter(IDigitalBandPassFilter.Type type, double lowCutOffFrequency, double HighCutOffFrequency, IDigitalBandPassFilter.Characteristic characteristic) {
    // Both enums are cast to int for the native call, so their numeric values must match the
    // native ones. The new filter is returned as an owning wrapper, or null when the native side
    // returns zero.
    IntPtr cPtr = StorageSWIGPINVOKE.ICapabilitiesConfiguration_AddDigitalBandPassFilter(swigCPtr, (int)type, lowCutOffFrequency, HighCutOffFrequency, (int)characteristic);
    IDigitalBandPassFilter ret = (cPtr == IntPtr.Zero) ? null : new IDigitalBandPassFilter(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
}

}
