/*
 * Wraps a native digital input pin and exposes its id, its current state and a settable action.
 * Actions are plain uint values. The named action values None, ExternalPace, PresetEncoder1,
 * PresetEncoder2 and EnableFiring are static fields read from the native library. Each call passes
 * the handle to native code and rethrows any native error recorded during it.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDigitalInputPin : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag checked by Dispose before deleting the native pin.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IDigitalInputPin(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDigitalInputPin obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDigitalInputPin() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDigitalInputPin(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int GetPinId() {
    int ret = StorageSWIGPINVOKE.IDigitalInputPin_GetPinId(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual DigitalPinState GetState() {
    int ret = StorageSWIGPINVOKE.IDigitalInputPin_GetState(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast to DigitalPinState without a range check.
    return (DigitalPinState)ret;
  }

  public virtual uint GetPinAction() {
    // Returns a raw uint rather than an enum, which can be compared with the static action fields
    // below.
    uint ret = StorageSWIGPINVOKE.IDigitalInputPin_GetPinAction(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPinAction(uint action) {
    // The action goes to the native setter without managed validation. Any error the setter
    // records is thrown below.
    StorageSWIGPINVOKE.IDigitalInputPin_SetPinAction(swigCPtr, action);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These static readonly fields are filled once, during type initialization, by native getters.
  /// The first use of the class therefore calls into the native library, and a failure there
  /// surfaces as a TypeInitializationException.
  /// </summary>
  public readonly static uint None = StorageSWIGPINVOKE.IDigitalInputPin_None_get();
  public readonly static uint ExternalPace = StorageSWIGPINVOKE.IDigitalInputPin_ExternalPace_get();
  public readonly static uint PresetEncoder1 = StorageSWIGPINVOKE.IDigitalInputPin_PresetEncoder1_get();
  public readonly static uint PresetEncoder2 = StorageSWIGPINVOKE.IDigitalInputPin_PresetEncoder2_get();
  public readonly static uint EnableFiring = StorageSWIGPINVOKE.IDigitalInputPin_EnableFiring_get();
}

}
