/*
 * Wraps a native collection of read-only A-scan buffers. GetCount gives the number of buffers, and
 * GetBuffer returns one by uint index as a new owning IReadOnlyAscanBuffer. Any exception the
 * native layer left pending is rethrown after each call.
 */
namespace PritaTor.Storage.NET {
  using System;
  using System.Runtime.InteropServices;

  public class IReadOnlyAscanBufferCollection : IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native collection.
    /// </summary>
    internal IReadOnlyAscanBufferCollection(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IReadOnlyAscanBufferCollection obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IReadOnlyAscanBufferCollection() {
      Dispose();
    }

    public virtual void Dispose() {
      // Repeated Dispose calls delete at most once, because the flag is cleared first.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            StorageSWIGPINVOKE.delete_IReadOnlyAscanBufferCollection(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual uint GetCount() {
      uint ret = StorageSWIGPINVOKE.IReadOnlyAscanBufferCollection_GetCount(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IReadOnlyAscanBuffer GetBuffer(uint index) {
      IntPtr cPtr = StorageSWIGPINVOKE.IReadOnlyAscanBufferCollection_GetBuffer(swigCPtr, index);
      // Each call makes a separate owning wrapper, so two calls with the same index give two
      // managed objects. A zero pointer yields null.
      IReadOnlyAscanBuffer ret = (cPtr == IntPtr.Zero) ? null : new IReadOnlyAscanBuffer(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
