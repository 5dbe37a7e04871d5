/*
 * Wraps a native encoder object behind a pointer and forwards each getter and setter to a matching
 * StorageSWIGPINVOKE function, passing the stored handle. After every native call the wrapper
 * checks for a pending exception and throws it before returning a value. Disposal, whether
 * explicit or from the finalizer, deletes the native object only when this wrapper owns it, then
 * clears the handle so later calls pass a zero pointer.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IEncoder : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; the HandleRef ties the pointer
  /// to this wrapper so the wrapper stays reachable while a native call uses it.
  /// </summary>
  internal IEncoder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEncoder obj) {
    // A null wrapper maps to a zero handle, so native functions can be given null arguments.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEncoder() {
    Dispose();
  }

  public virtual void Dispose() {
    // Setting swigCMemOwnBase to false before the delete and zeroing the handle afterwards makes a
    // second Dispose, such as the finalizer after an explicit call, do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IEncoder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The members take the default values 0 to 3, and these integers are what SetEncoderType sends
  /// and GetEncoderType casts back.
  /// </summary>
  public enum Type {
    ClockDir,
    Quadrature,
    PulseUp,
    PulseDown
  }

  public virtual void Enable(bool doEnable) {
    StorageSWIGPINVOKE.IEncoder_Enable(swigCPtr, doEnable);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsEnabled() {
    bool ret = StorageSWIGPINVOKE.IEncoder_IsEnabled(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IEncoder.Type GetEncoderType() {
    int ret = StorageSWIGPINVOKE.IEncoder_GetEncoderType(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    // The cast does no range check, so a native value outside 0 to 3 comes back as an unnamed Type
    // value.
    return (IEncoder.Type)ret;
  }

  public virtual void SetEncoderType(IEncoder.Type type) {
    StorageSWIGPINVOKE.IEncoder_SetEncoderType(swigCPtr, (int)type);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual uint GetResolution() {
    uint ret = StorageSWIGPINVOKE.IEncoder_GetResolution(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetResolution(uint resolution) {
    StorageSWIGPINVOKE.IEncoder_SetResolution(swigCPtr, resolution);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual uint GetPresetValue() {
    uint ret = StorageSWIGPINVOKE.IEncoder_GetPresetValue(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetPresetValue(uint presetValue) {
    StorageSWIGPINVOKE.IEncoder_SetPresetValue(swigCPtr, presetValue);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetName() {
    // PtrToStringUni reads a null-terminated UTF-16 string and yields null for a zero pointer
    // rather than an empty string.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IEncoder_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetName(string name) {
    StorageSWIGPINVOKE.IEncoder_SetName(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
