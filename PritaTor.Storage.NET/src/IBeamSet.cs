/*
 * Wraps a native set of beams, exposing its beams by index, a name, its ultrasound technology and
 * set type, and its pulsing and digitizing settings. Enum results are cast directly from the
 * native integers, and object results come back as new owning wrappers, or null for a zero
 * pointer. Each call throws any exception the native layer left pending before returning.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IBeamSet : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IBeamSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBeamSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBeamSet() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IBeamSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetBeamCount() {
    uint ret = StorageSWIGPINVOKE.IBeamSet_GetBeamCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBeam GetBeam(uint index) {
    // Every returned IBeam owns its pointer, so disposing each one after use releases it promptly
    // instead of leaving it to the finalizer.
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamSet_GetBeam(swigCPtr, index);
    IBeam ret = (cPtr == IntPtr.Zero) ? null : new IBeam(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IBeamSet_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetName(string name) {
    // The string is passed directly to the platform call, so its encoding depends on the
    // marshalling declared in StorageSWIGPINVOKE.
    StorageSWIGPINVOKE.IBeamSet_SetName(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual UltrasoundTechnology GetUltrasoundTechnology() {
    UltrasoundTechnology ret = (UltrasoundTechnology)StorageSWIGPINVOKE.IBeamSet_GetUltrasoundTechnology(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBeamSet.Type GetBeamSetType() {
    // The native value is not checked: 0 reads as Conventional, 1 as PhasedArray, and anything
    // else as an unnamed Type value.
    IBeamSet.Type ret = (IBeamSet.Type)StorageSWIGPINVOKE.IBeamSet_GetBeamSetType(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IPulsingSettings GetPulsingSettings() {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamSet_GetPulsingSettings(swigCPtr);
    IPulsingSettings ret = (cPtr == IntPtr.Zero) ? null : new IPulsingSettings(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitizingSettings GetDigitizingSettings() {
    IntPtr cPtr = StorageSWIGPINVOKE.IBeamSet_GetDigitizingSettings(swigCPtr);
    IDigitizingSettings ret = (cPtr == IntPtr.Zero) ? null : new IDigitizingSettings(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool Equals(IBeamSet arg0) {
    // Overloads object.Equals rather than overriding it, so hashed collections still use reference
    // identity. A null argument is sent as a zero pointer.
    bool ret = StorageSWIGPINVOKE.IBeamSet_Equals(swigCPtr, IBeamSet.getCPtr(arg0));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public enum Type {
    Conventional = 0,
    /// <summary>
    /// PhasedArray takes the value 1, after Conventional's explicit 0.
    /// </summary>
    PhasedArray
  }
}

}
