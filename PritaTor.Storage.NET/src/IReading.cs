/*
 * Wraps one native named reading that holds a double value. It exposes the name, and get and set
 * for the value, through StorageSWIGPINVOKE on the stored handle, and rethrows any pending native
 * exception.
 */
namespace PritaTor.Storage.NET {
  using System;
  using System.Runtime.InteropServices;

  public class IReading : IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native reading.
    /// </summary>
    internal IReading(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IReading obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IReading() {
      Dispose();
    }

    public virtual void Dispose() {
      // The flag is cleared before delete, so repeated Dispose calls delete at most once.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            StorageSWIGPINVOKE.delete_IReading(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual string GetName() {
      // Copies a null-terminated UTF-16 string into a new managed string; a zero pointer gives
      // null.
      string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IReading_GetName(swigCPtr));
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual double GetValue() {
      double ret = StorageSWIGPINVOKE.IReading_GetValue(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void SetValue(double value) {
      // The value goes to the native reading as is, with no managed check.
      StorageSWIGPINVOKE.IReading_SetValue(swigCPtr, value);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
