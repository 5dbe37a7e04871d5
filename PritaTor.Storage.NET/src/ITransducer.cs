/*
 * Wraps a native transducer with a model name and a frequency. It is the base of the rectangular
 * and round conventional transducer wrappers, whose Dispose overrides end by calling this one.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITransducer : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ITransducer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITransducer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITransducer() {
    Dispose();
  }

  /// <summary>
  /// The method is virtual so that subclasses can release their own handle before this one; this
  /// version deletes only the pointer held in this class's field.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ITransducer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetModel() {
    // A zero native pointer gives null rather than an empty string.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.ITransducer_GetModel(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetModel(string model) {
    // The managed string is passed straight to StorageSWIGPINVOKE; that declaration decides how it
    // is converted.
    StorageSWIGPINVOKE.ITransducer_SetModel(swigCPtr, model);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetFrequency() {
    double ret = StorageSWIGPINVOKE.ITransducer_GetFrequency(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetFrequency(double frequency) {
    StorageSWIGPINVOKE.ITransducer_SetFrequency(swigCPtr, frequency);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
