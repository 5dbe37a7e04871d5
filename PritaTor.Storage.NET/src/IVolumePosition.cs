/*
 * Wraps a native volume position, a kind of IPatchPosition, adding an ultrasound position and an
 * amplitude that can be read and set. Each accessor passes this wrapper's handle to
 * StorageSWIGPINVOKE and rethrows a pending native exception. Dispose releases this layer's
 * pointer and then lets IPatchPosition release its upcast pointer.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IVolumePosition : IPatchPosition {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always owns the upcast pointer, whatever cMemoryOwn says; cMemoryOwn governs only
  /// this layer.
  /// </summary>
  internal IVolumePosition(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IVolumePosition_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IVolumePosition obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IVolumePosition() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IVolumePosition(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Called inside the lock, so the base is released in the same step as this layer.
      base.Dispose();
    }
  }

  public virtual double GetUltrasoundPosition() {
    double ret = StorageSWIGPINVOKE.IVolumePosition_GetUltrasoundPosition(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetUltrasoundPosition(double ultrasoundPosition) {
    StorageSWIGPINVOKE.IVolumePosition_SetUltrasoundPosition(swigCPtr, ultrasoundPosition);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetAmplitude() {
    double ret = StorageSWIGPINVOKE.IVolumePosition_GetAmplitude(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetAmplitude(double amplitude) {
    StorageSWIGPINVOKE.IVolumePosition_SetAmplitude(swigCPtr, amplitude);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
