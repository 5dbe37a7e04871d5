/*
 * Wraps a native acquisition unit and exposes its name, platform, model, pulser-receiver ports and
 * input-output ports. It also exposes the unit it takes its firing synchronization from. Ports are
 * reached either by index, with a matching count getter, or by name. Each lookup returns a new
 * owning wrapper, or null when the native side returns a zero pointer. Every query and setter
 * rethrows any pending native error after the call returns, and Dispose deletes the native unit
 * only when this wrapper owns it.
 */
namespace PritaTor.Storage.NET {
using System;
using System.Runtime.InteropServices;

public class IAcquisitionUnit : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAcquisitionUnit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAcquisitionUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAcquisitionUnit() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native unit only when this wrapper owns it, then zeroes the handle. A second
  /// Dispose, or the finalizer afterwards, therefore does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAcquisitionUnit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    // The native call returns a pointer to a UTF-16 string, which PtrToStringUni copies into a
    // managed string. A zero pointer gives null.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IAcquisitionUnit_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDeviceInfo.Platform GetPlatform() {
    // The native int is cast to the enum without a range check. A value with no named member still
    // comes back, as that bare number.
    int ret = StorageSWIGPINVOKE.IAcquisitionUnit_GetPlatform(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (IDeviceInfo.Platform)ret;
  }

  public virtual IDeviceInfo.Model GetModel() {
    int ret = StorageSWIGPINVOKE.IAcquisitionUnit_GetModel(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (IDeviceInfo.Model)ret;
  }

  /// <summary>
  /// Pairs with GetSinglePulserReceiverPort for walking the ports by index.
  /// </summary>
  public virtual uint GetSinglePulserReceiverPortCount() {
    uint ret = StorageSWIGPINVOKE.IAcquisitionUnit_GetSinglePulserReceiverPortCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetMultiPulserReceiverPortCount() {
    uint ret = StorageSWIGPINVOKE.IAcquisitionUnit_GetMultiPulserReceiverPortCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is a uint, so a negative value cannot be passed. A zero pointer from native code
  /// yields null.
  /// </summary>
  public virtual ISinglePulserReceiverPort GetSinglePulserReceiverPort(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnit_GetSinglePulserReceiverPort__SWIG_0(swigCPtr, index);
    ISinglePulserReceiverPort ret = (cPtr == IntPtr.Zero) ? null : new ISinglePulserReceiverPort(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IMultiPulserReceiverPort GetMultiPulserReceiverPort(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnit_GetMultiPulserReceiverPort__SWIG_0(swigCPtr, index);
    IMultiPulserReceiverPort ret = (cPtr == IntPtr.Zero) ? null : new IMultiPulserReceiverPort(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up by name instead of index. When the native side finds nothing and returns a zero
  /// pointer, the result is null.
  /// </summary>
  public virtual ISinglePulserReceiverPort FindSinglePulserReceiverPort(string name) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnit_FindSinglePulserReceiverPort__SWIG_0(swigCPtr, name);
    ISinglePulserReceiverPort ret = (cPtr == IntPtr.Zero) ? null : new ISinglePulserReceiverPort(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IMultiPulserReceiverPort FindMultiPulserReceiverPort(string name) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnit_FindMultiPulserReceiverPort__SWIG_0(swigCPtr, name);
    IMultiPulserReceiverPort ret = (cPtr == IntPtr.Zero) ? null : new IMultiPulserReceiverPort(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetInputOutputPortCount() {
    uint ret = StorageSWIGPINVOKE.IAcquisitionUnit_GetInputOutputPortCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IInputOutputPort GetInputOutputPort(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnit_GetInputOutputPort__SWIG_0(swigCPtr, index);
    IInputOutputPort ret = (cPtr == IntPtr.Zero) ? null : new IInputOutputPort(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IInputOutputPort FindInputOutputPort(string name) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnit_FindInputOutputPort__SWIG_0(swigCPtr, name);
    IInputOutputPort ret = (cPtr == IntPtr.Zero) ? null : new IInputOutputPort(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The device goes through getCPtr, so passing null sends a zero pointer. The device's own
  /// ownership flag is not changed, so it still deletes its native object on Dispose if it owned
  /// it.
  /// </summary>
  public virtual void SetFiringSynchroInput(IAcquisitionUnit device) {
    StorageSWIGPINVOKE.IAcquisitionUnit_SetFiringSynchroInput(swigCPtr, IAcquisitionUnit.getCPtr(device));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IAcquisitionUnit GetFiringSynchroInput() {
    IntPtr cPtr = StorageSWIGPINVOKE.IAcquisitionUnit_GetFiringSynchroInput(swigCPtr);
    // Each call builds a fresh owning wrapper. Two calls yield two distinct managed objects, and
    // each deletes the pointer it was handed when disposed.
    IAcquisitionUnit ret = (cPtr == IntPtr.Zero) ? null : new IAcquisitionUnit(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
