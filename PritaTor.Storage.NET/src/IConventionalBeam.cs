/*
 * Wraps a native conventional beam and gets or sets its wave type. WaveType values cross the
 * native boundary as int. Each call rethrows any queued native exception. Dispose deletes the
 * native beam only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class IConventionalBeam : IDisposable {
  private bool swigCMemOwnBase;

  internal IConventionalBeam(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IConventionalBeam obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConventionalBeam() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IConventionalBeam(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual WaveType GetWaveType() {
    // The native int is cast to WaveType without a range check, so an unlisted number comes back
    // as an unnamed enum value.
    int ret = StorageSWIGPINVOKE.IConventionalBeam_GetWaveType(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (WaveType)ret;
  }

  public virtual void SetWaveType(WaveType waveType) {
    // The enum's numeric value is sent as is, so its members must match the native numbering.
    StorageSWIGPINVOKE.IConventionalBeam_SetWaveType(swigCPtr, (int)waveType);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  private HandleRef swigCPtr;
}

}
