/*
 * Wraps a native configuration and resolves its inspection method into the matching managed
 * subclass. The native type tag of the returned pointer decides which subclass is built. Every
 * call forwards the stored handle to StorageSWIGPINVOKE and rethrows any queued native exception.
 * Dispose deletes the native configuration only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class IConfiguration : IDisposable {
  private bool swigCMemOwnBase;

  internal IConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConfiguration() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IInspectionMethod GetInspectionMethod() {
    IntPtr cPtr = StorageSWIGPINVOKE.IConfiguration_GetInspectionMethod(swigCPtr);
    // Here the exception check runs before any wrapping, so a native failure leaves no wrapper
    // behind.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if (cPtr == IntPtr.Zero)
      return null;

    // The native type tag picks the subclass; for example, a Tofd tag returns
    // IInspectionMethodTofd. Every wrapper is built with ownership false, so its Dispose only
    // zeroes the handle and never deletes the native method.
    switch ((InspectionMethodType)StorageSWIGPINVOKE.GetInspecMethodType(new HandleRef(null, cPtr))) {
      case PritaTor.Storage.NET.InspectionMethodType.ConventionalPulseEcho:
        return new IInspectionMethodPulseEcho(cPtr, false);
      case PritaTor.Storage.NET.InspectionMethodType.ConventionalPitchCatch:
        return new IInspectionMethodPitchCatch(cPtr, false);
      case PritaTor.Storage.NET.InspectionMethodType.Tofd:
        return new IInspectionMethodTofd(cPtr, false);
      case PritaTor.Storage.NET.InspectionMethodType.PhasedArray:
        return new IInspectionMethodPhasedArray(cPtr, false);
      case PritaTor.Storage.NET.InspectionMethodType.TotalFocusingMethod:
        return new IInspectionMethodTotalFocusing(cPtr, false);
      // Unknown throws, while a tag matching no listed member falls through to default and returns
      // null.
      case PritaTor.Storage.NET.InspectionMethodType.Unknown:
        throw new InvalidCastException("Bad cast of inspection method type.");
      default:
        return null;
    }
  }

  private HandleRef swigCPtr;
}

}
