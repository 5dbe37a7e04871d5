/*
 * Wraps a native read-only C-scan buffer addressed by scan cell and index cell. It exposes its
 * descriptor and the cell counts, and Read returns the ICscanData stored at one cell. Each call
 * forwards the stored handle to StorageSWIGPINVOKE and rethrows any pending native exception.
 */
namespace PritaTor.Storage.NET {
  using System;
  using System.Runtime.InteropServices;

  public class IReadOnlyCscanBuffer : IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native buffer.
    /// </summary>
    internal IReadOnlyCscanBuffer(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IReadOnlyCscanBuffer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IReadOnlyCscanBuffer() {
      Dispose();
    }

    public virtual void Dispose() {
      // The flag is cleared before delete and the handle is zeroed, so a second Dispose or the
      // finalizer deletes nothing more.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            StorageSWIGPINVOKE.delete_IReadOnlyCscanBuffer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual ICscanBufferDescriptor GetDescriptor() {
      IntPtr cPtr = StorageSWIGPINVOKE.IReadOnlyCscanBuffer_GetDescriptor(swigCPtr);
      // Returns a new owning descriptor wrapper, or null for a zero pointer.
      ICscanBufferDescriptor ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferDescriptor(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual uint GetScanCellQuantity() {
      uint ret = StorageSWIGPINVOKE.IReadOnlyCscanBuffer_GetScanCellQuantity(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual uint GetIndexCellQuantity() {
      uint ret = StorageSWIGPINVOKE.IReadOnlyCscanBuffer_GetIndexCellQuantity(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual ICscanData Read(uint scanCell, uint indexCell) {
      // No range check is made here; both uint coordinates are passed unchanged. For 10 scan
      // cells, scanCell runs from 0 to 9. A zero pointer from native code yields null.
      IntPtr cPtr = StorageSWIGPINVOKE.IReadOnlyCscanBuffer_Read(swigCPtr, scanCell, indexCell);
      ICscanData ret = (cPtr == IntPtr.Zero) ? null : new ICscanData(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
