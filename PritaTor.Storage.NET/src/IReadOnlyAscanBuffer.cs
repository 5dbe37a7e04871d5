/*
 * Wraps a native read-only A-scan buffer addressed by a scan cell and an index cell. It reports
 * its descriptor, the cell counts along each axis, the sample count and the data type. Read
 * returns the data stored at one cell. Every call forwards to StorageSWIGPINVOKE with the stored
 * handle and rethrows any pending native exception.
 */
namespace PritaTor.Storage.NET {
  using System;
  using System.Runtime.InteropServices;

  public class IReadOnlyAscanBuffer : IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native buffer.
    /// </summary>
    internal IReadOnlyAscanBuffer(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IReadOnlyAscanBuffer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IReadOnlyAscanBuffer() {
      Dispose();
    }

    public virtual void Dispose() {
      // The flag is cleared before delete and the handle is zeroed, so repeated Dispose calls
      // never delete twice.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            StorageSWIGPINVOKE.delete_IReadOnlyAscanBuffer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual IAscanBufferDescriptor GetDescriptor() {
      IntPtr cPtr = StorageSWIGPINVOKE.IReadOnlyAscanBuffer_GetDescriptor(swigCPtr);
      // A new owning descriptor wrapper on each call, or null for a zero pointer.
      IAscanBufferDescriptor ret = (cPtr == IntPtr.Zero) ? null : new IAscanBufferDescriptor(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual uint GetScanCellQuantity() {
      uint ret = StorageSWIGPINVOKE.IReadOnlyAscanBuffer_GetScanCellQuantity(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual uint GetIndexCellQuantity() {
      uint ret = StorageSWIGPINVOKE.IReadOnlyAscanBuffer_GetIndexCellQuantity(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IAscanData Read(uint scanCell, uint indexCell) {
      // Both coordinates are passed unchanged, with no range check here. For a buffer of 4 scan
      // cells and 2 index cells, valid pairs run from (0,0) to (3,1). Each call returns a new
      // owning IAscanData, or null for a zero pointer.
      IntPtr cPtr = StorageSWIGPINVOKE.IReadOnlyAscanBuffer_Read(swigCPtr, scanCell, indexCell);
      IAscanData ret = (cPtr == IntPtr.Zero) ? null : new IAscanData(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual uint GetSampleQuantity() {
      uint ret = StorageSWIGPINVOKE.IReadOnlyAscanBuffer_GetSampleQuantity(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual DataType GetDataType() {
      // The native int is cast to DataType without a check.
      DataType ret = (DataType)StorageSWIGPINVOKE.IReadOnlyAscanBuffer_GetDataType(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
