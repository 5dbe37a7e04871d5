/*
 * Wraps one native TCG point holding a gain and a position, each read and written as a double
 * through StorageSWIGPINVOKE. After every call a pending native exception is rethrown, so failures
 * recorded on the native side surface as .NET exceptions.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITcgPoint : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ITcgPoint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITcgPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITcgPoint() {
    Dispose();
  }

  /// <summary>
  /// Points handed out by ITcgPointCollection.GetTcgPoint own their pointer, so Dispose deletes the
  /// native point for those; a second call finds the handle zeroed and does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ITcgPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual double GetGain() {
    double ret = StorageSWIGPINVOKE.ITcgPoint_GetGain(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check is made in .NET; the value is passed unchanged to the native point.
  /// </summary>
  public virtual void SetGain(double gain) {
    StorageSWIGPINVOKE.ITcgPoint_SetGain(swigCPtr, gain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetPosition() {
    double ret = StorageSWIGPINVOKE.ITcgPoint_GetPosition(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPosition(double position) {
    StorageSWIGPINVOKE.ITcgPoint_SetPosition(swigCPtr, position);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
