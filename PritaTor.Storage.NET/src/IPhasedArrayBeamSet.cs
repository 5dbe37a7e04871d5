/*
 * Wraps a native phased-array beam set that holds a wave type, a formation and a focusing object,
 * each with a getter and a setter over StorageSWIGPINVOKE. The formation getter asks the native
 * side for the formation's type and returns the matching non-owning subclass wrapper, while
 * focusing comes back as an owning wrapper. Setters pass the argument's native handle without
 * changing its ownership, and every call rethrows a pending native exception.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

public class IPhasedArrayBeamSet : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IPhasedArrayBeamSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPhasedArrayBeamSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPhasedArrayBeamSet() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IPhasedArrayBeamSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual WaveType GetWaveType() {
    // The native int is cast to WaveType without validation, so an undefined value passes through
    // unchanged.
    WaveType ret = (WaveType)StorageSWIGPINVOKE.IPhasedArrayBeamSet_GetWaveType(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IFormation GetFormation() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayBeamSet_GetFormation(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if(cPtr == IntPtr.Zero)
      return null;
    // The pending-exception check has already run, so the type is only queried for a non-zero
    // pointer that was returned without error.
    switch( (FormationType)StorageSWIGPINVOKE.GetFormationType(new HandleRef(null, cPtr)) )
    {
      case FormationType.Linear: //base address is the same for all three classes in the hierarchy
        return new IFormationLinear(cPtr, false);
      case FormationType.Sectorial: //base address is the same for all three classes in the hierarchy
        return new IFormationSectorial(cPtr, false);
      case FormationType.Compound: //base address is the same for all three classes in the hierarchy
        return new IFormationCompound(cPtr, false);
      // Unknown throws, but any type value not listed here falls to the default branch and returns
      // null, unlike GetSurface in IPatch, which throws for every unlisted type.
      case FormationType.Unknown:
        throw new System.InvalidCastException("Bad cast of formation type.");
      default:
        return null;
    }
  }

  public virtual IFocusing GetFocusing() {
    IntPtr cPtr = StorageSWIGPINVOKE.IPhasedArrayBeamSet_GetFocusing(swigCPtr);
    IFocusing ret = (cPtr == IntPtr.Zero) ? null : new IFocusing(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetWaveType(WaveType waveType) {
    StorageSWIGPINVOKE.IPhasedArrayBeamSet_SetWaveType(swigCPtr, (int)waveType);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method neither stores the formation argument nor changes its ownership flag; only its
  /// handle from IFormation.getCPtr is sent.
  /// </summary>
  public virtual void SetFormation(IFormation formation) {
    StorageSWIGPINVOKE.IPhasedArrayBeamSet_SetFormation(swigCPtr, IFormation.getCPtr(formation));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetFocusing(IFocusing focusing) {
    StorageSWIGPINVOKE.IPhasedArrayBeamSet_SetFocusing(swigCPtr, IFocusing.getCPtr(focusing));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
