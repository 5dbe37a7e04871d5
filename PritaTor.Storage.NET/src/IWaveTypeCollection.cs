/*
 * Wraps a native list of WaveType values addressed by index, which can be counted, read, appended
 * to and removed from. Wave types cross the native boundary as int and indices as uint. Every call
 * rethrows a pending native exception.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IWaveTypeCollection : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IWaveTypeCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IWaveTypeCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IWaveTypeCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IWaveTypeCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IWaveTypeCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index goes to native code unchecked, and the returned int is cast to WaveType without
  /// validation.
  /// </summary>
  public virtual WaveType GetWaveType(uint index) {
    WaveType ret = (WaveType)StorageSWIGPINVOKE.IWaveTypeCollection_GetWaveType(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Add(WaveType waveType) {
    StorageSWIGPINVOKE.IWaveTypeCollection_Add(swigCPtr, (int)waveType);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes by position, not by value; because the index is a uint, a negative index cannot be
  /// passed.
  /// </summary>
  public virtual void Remove(uint index) {
    StorageSWIGPINVOKE.IWaveTypeCollection_Remove(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
