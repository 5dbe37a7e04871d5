/*
 * Reads a native buffer through a handle: its descriptor, three counts, its data type, and the
 * data at one scan and index cell pair. Each accessor calls StorageSWIGPINVOKE with the stored
 * handle and, before returning, throws any exception the native call left pending. Dispose
 * releases the native object only when this wrapper was created as its owner. The finalizer goes
 * through the same Dispose, so both paths share one guarded release.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IReadOnlyTotalFocusingMethodBuffer : IDisposable {
  /// <summary>
  /// Native pointer held as a HandleRef, which keeps this wrapper reachable for as long as a native
  /// call that receives it is running. It is reset to a zero handle by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must call the native delete. It is cleared before that call, so a repeated
  /// Dispose never deletes a second time.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IReadOnlyTotalFocusingMethodBuffer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle
  /// rather than a null reference.
  /// </summary>
  internal static HandleRef getCPtr(IReadOnlyTotalFocusingMethodBuffer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IReadOnlyTotalFocusingMethodBuffer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IReadOnlyTotalFocusingMethodBuffer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual ITotalFocusingMethodBufferDescriptor GetDescriptor() {
    IntPtr cPtr = StorageSWIGPINVOKE.IReadOnlyTotalFocusingMethodBuffer_GetDescriptor(swigCPtr);
    ITotalFocusingMethodBufferDescriptor ret = (cPtr == IntPtr.Zero) ? null : new ITotalFocusingMethodBufferDescriptor(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetScanCellQuantity() {
    uint ret = StorageSWIGPINVOKE.IReadOnlyTotalFocusingMethodBuffer_GetScanCellQuantity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetIndexCellQuantity() {
    uint ret = StorageSWIGPINVOKE.IReadOnlyTotalFocusingMethodBuffer_GetIndexCellQuantity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetSampleQuantity() {
    uint ret = StorageSWIGPINVOKE.IReadOnlyTotalFocusingMethodBuffer_GetSampleQuantity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual PritaTor.Storage.NET.DataType GetDataType() {
    // The native integer is cast straight to DataType with no range check, so a value outside the
    // named members comes back as an unnamed enum value.
    PritaTor.Storage.NET.DataType ret = (PritaTor.Storage.NET.DataType)StorageSWIGPINVOKE.IReadOnlyTotalFocusingMethodBuffer_GetDataType(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ITotalFocusingMethodData Read(uint scanCell, uint indexCell) {
    // scanCell and indexCell go to native code unchecked; no bounds test happens on the managed
    // side.
    IntPtr cPtr = StorageSWIGPINVOKE.IReadOnlyTotalFocusingMethodBuffer_Read(swigCPtr, scanCell, indexCell);
    ITotalFocusingMethodData ret = (cPtr == IntPtr.Zero) ? null : new ITotalFocusingMethodData(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
