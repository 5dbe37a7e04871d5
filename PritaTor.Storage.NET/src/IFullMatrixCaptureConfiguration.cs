/*
 * Wraps a native full-matrix-capture configuration behind a HandleRef and forwards each getter and
 * setter to its matching StorageSWIGPINVOKE entry point. After every native call it checks
 * SWIGPendingException.Pending and rethrows what Retrieve returns, so a native failure surfaces as
 * a .NET exception and no value is returned. The two identifier getters return new
 * IIdentifierCollection wrappers that are marked as owners of their native pointers. Dispose and
 * the finalizer share one release path, and the owner flag lets that path delete the native object
 * at most once.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {
public class IFullMatrixCaptureConfiguration : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper from being collected
  /// while a P/Invoke call is using the pointer. Dispose resets it to zero, and later calls then
  /// pass a null pointer to native.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete call, so
  /// a second Dispose or the finalizer will not delete the object again.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IFullMatrixCaptureConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the raw handle for passing into native calls. A null wrapper maps to a zero pointer
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(IFullMatrixCaptureConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFullMatrixCaptureConfiguration() {
    Dispose();
  }

  /// <summary>
  /// Runs under lock(this), so concurrent Dispose calls take turns. The handle is cleared even when
  /// the wrapper is not an owner, so a non-owning wrapper only forgets the pointer.
  /// GC.SuppressFinalize runs on every path, including repeated calls.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IFullMatrixCaptureConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool IsEnvelopeEnabled() {
    bool ret = StorageSWIGPINVOKE.IFullMatrixCaptureConfiguration_IsEnvelopeEnabled(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void EnableEnvelope(bool enable) {
    StorageSWIGPINVOKE.IFullMatrixCaptureConfiguration_EnableEnvelope(swigCPtr, enable);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetPulseWidth() {
    double ret = StorageSWIGPINVOKE.IFullMatrixCaptureConfiguration_GetPulseWidth(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPulseWidth(double width) {
    StorageSWIGPINVOKE.IFullMatrixCaptureConfiguration_SetPulseWidth(swigCPtr, width);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetPulserFrequency() {
    double ret = StorageSWIGPINVOKE.IFullMatrixCaptureConfiguration_GetPulserFrequency(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPulserFrequency(double frequency) {
    StorageSWIGPINVOKE.IFullMatrixCaptureConfiguration_SetPulserFrequency(swigCPtr, frequency);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IIdentifierCollection GetPulserIdentifiers() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFullMatrixCaptureConfiguration_GetPulserIdentifiers(swigCPtr);
    // A zero pointer from native yields null. Otherwise the new wrapper is marked as owner, so
    // disposing or finalising it calls the collection's native delete.
    IIdentifierCollection ret = (cPtr == IntPtr.Zero) ? null : new IIdentifierCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IIdentifierCollection GetReceiverIdentifiers() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFullMatrixCaptureConfiguration_GetReceiverIdentifiers(swigCPtr);
    IIdentifierCollection ret = (cPtr == IntPtr.Zero) ? null : new IIdentifierCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
