/*
 * Wraps a native collection of named readings. Readings can be counted, found by name, fetched by
 * uint index, added with a name and value, and removed by index. Each returned reading is a new
 * owning IReading wrapper, or null when the native call returns a zero pointer. Any exception the
 * native layer left pending is rethrown after each call.
 */
namespace PritaTor.Storage.NET {
  using System;
  using System.Runtime.InteropServices;

  public class IReadingCollection : IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native collection.
    /// </summary>
    internal IReadingCollection(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IReadingCollection obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IReadingCollection() {
      Dispose();
    }

    public virtual void Dispose() {
      // The flag is cleared before delete and the handle is zeroed, so a second Dispose or the
      // finalizer skips deletion.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            StorageSWIGPINVOKE.delete_IReadingCollection(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual uint GetCount() {
      uint ret = StorageSWIGPINVOKE.IReadingCollection_GetCount(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IReading FindReading(string name) {
      // The name is passed to native code unchanged. A zero pointer, such as when no reading is
      // returned, yields null.
      IntPtr cPtr = StorageSWIGPINVOKE.IReadingCollection_FindReading__SWIG_0(swigCPtr, name);
      IReading ret = (cPtr == IntPtr.Zero) ? null : new IReading(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IReading GetReading(uint index) {
      // The index is passed unchanged with no range check here. Each call builds a separate owning
      // wrapper.
      IntPtr cPtr = StorageSWIGPINVOKE.IReadingCollection_GetReading__SWIG_0(swigCPtr, index);
      IReading ret = (cPtr == IntPtr.Zero) ? null : new IReading(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IReading Add(string name, double value) {
      // The result wraps the pointer the native Add returns, or null for a zero pointer.
      IntPtr cPtr = StorageSWIGPINVOKE.IReadingCollection_Add(swigCPtr, name, value);
      IReading ret = (cPtr == IntPtr.Zero) ? null : new IReading(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void Remove(uint index) {
      // No range check is made here before the index reaches native code.
      StorageSWIGPINVOKE.IReadingCollection_Remove(swigCPtr, index);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
