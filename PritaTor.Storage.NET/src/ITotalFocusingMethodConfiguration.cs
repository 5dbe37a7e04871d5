/*
 * Wraps a native total focusing method configuration as a subclass of IConfiguration, adding
 * pulser and receiver identifier collections, longitudinal and transversal velocities, gain and an
 * optional reference gain. The object holds two handles: its own pointer and the upcast pointer
 * kept by the base class. Disposal releases the derived handle first and then calls base.Dispose
 * to release the base one.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITotalFocusingMethodConfiguration : IConfiguration {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base is always given ownership (true) of the upcast pointer, whatever cMemoryOwn says;
  /// only the derived handle follows cMemoryOwn.
  /// </summary>
  internal ITotalFocusingMethodConfiguration(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    // This field hides the base's private handle: methods declared here use this pointer, and
    // inherited methods use the base's.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITotalFocusingMethodConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITotalFocusingMethodConfiguration() {
    Dispose();
  }

  /// <summary>
  /// Because this overrides the base Dispose, both the finalizer and a call through an
  /// IConfiguration reference reach this release order.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ITotalFocusingMethodConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // base.Dispose locks the same object again, which Monitor allows on the same thread, and
      // then deletes the upcast pointer if it is still owned.
      base.Dispose();
    }
  }

  public virtual IIdentifierCollection GetPulserIdentifiers() {
    IntPtr cPtr = StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_GetPulserIdentifiers(swigCPtr);
    // Pulser and receiver identifiers come back as separate owning IIdentifierCollection wrappers,
    // or null on a zero pointer.
    IIdentifierCollection ret = (cPtr == IntPtr.Zero) ? null : new IIdentifierCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IIdentifierCollection GetReceiverIdentifiers() {
    IntPtr cPtr = StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_GetReceiverIdentifiers(swigCPtr);
    IIdentifierCollection ret = (cPtr == IntPtr.Zero) ? null : new IIdentifierCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetLongitudinalVelocity() {
    double ret = StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_GetLongitudinalVelocity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetLongitudinalVelocity(double velocity) {
    StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_SetLongitudinalVelocity(swigCPtr, velocity);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetTransversalVelocity() {
    double ret = StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_GetTransversalVelocity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetTransversalVelocity(double velocity) {
    StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_SetTransversalVelocity(swigCPtr, velocity);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetGain() {
    double ret = StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_GetGain(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetGain(double gain) {
    StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_SetGain(swigCPtr, gain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool HasReferenceGain() {
    // The parameterless overload reads and the bool overload writes; they map to the __SWIG_0 and
    // __SWIG_1 entry points.
    bool ret = StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_HasReferenceGain__SWIG_0(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void HasReferenceGain(bool hasRefGain) {
    StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_HasReferenceGain__SWIG_1(swigCPtr, hasRefGain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetReferenceGain() {
    // The value is returned as stored; nothing in this wrapper checks HasReferenceGain before
    // reading it.
    double ret = StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_GetReferenceGain(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetReferenceGain(double refGain) {
    // The value is set without consulting HasReferenceGain; the two calls are independent here.
    StorageSWIGPINVOKE.ITotalFocusingMethodConfiguration_SetReferenceGain(swigCPtr, refGain);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
