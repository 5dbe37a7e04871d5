/*
 * Wraps native pulsing settings: pulse width, A-scan averaging factor, and an on/off state. Each
 * member forwards to StorageSWIGPINVOKE on the stored handle and rethrows any pending native
 * exception. The two setters return the native layer's bool unchanged.
 */
namespace PritaTor.Storage.NET {
  using System;
  using System.Runtime.InteropServices;

  public class IPulsingSettings : IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;

    /// <summary>
    /// Each member's value equals its factor, so the int sent to native code is the factor itself;
    /// for example, Sixteen passes 16. An int returned from native code is cast to this type even
    /// when no member matches it.
    /// </summary>
    public enum AveragingFactor {
      One = 1,
      Two = 2,
      Four = 4,
      Eight = 8,
      Sixteen = 16,
      ThirtyTwo = 32,
      SixtyFour = 64
    }

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native settings object.
    /// </summary>
    internal IPulsingSettings(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IPulsingSettings obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IPulsingSettings() {
      Dispose();
    }

    public virtual void Dispose() {
      // The flag is cleared before delete and the handle is zeroed, so repeated Dispose calls
      // delete at most once.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            StorageSWIGPINVOKE.delete_IPulsingSettings(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual double GetPulseWidth() {
      double ret = StorageSWIGPINVOKE.IPulsingSettings_GetPulseWidth(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool SetPulseWidth(double width) {
      // No managed check is made on width. The bool comes straight from the native call.
      bool ret = StorageSWIGPINVOKE.IPulsingSettings_SetPulseWidth(swigCPtr, width);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IPulsingSettings.AveragingFactor GetAscanAveragingFactor() {
      IPulsingSettings.AveragingFactor ret = (IPulsingSettings.AveragingFactor)StorageSWIGPINVOKE.IPulsingSettings_GetAscanAveragingFactor(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool SetAscanAveragingFactor(IPulsingSettings.AveragingFactor factor) {
      // The enum's value is passed as its int; for example, Eight sends 8.
      bool ret = StorageSWIGPINVOKE.IPulsingSettings_SetAscanAveragingFactor(swigCPtr, (int)factor);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void Enable(bool doEnable) {
      // The flag is passed as is; IsEnabled reads the state back from the native side.
      StorageSWIGPINVOKE.IPulsingSettings_Enable(swigCPtr, doEnable);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual bool IsEnabled() {
      bool ret = StorageSWIGPINVOKE.IPulsingSettings_IsEnabled(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
