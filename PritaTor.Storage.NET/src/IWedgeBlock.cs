/*
 * Wraps a native wedge block, a kind of IWedge, exposing its model string and its length, width,
 * height, angle and material velocity, each with a getter and a setter. Each accessor passes this
 * wrapper's handle to StorageSWIGPINVOKE and rethrows any pending native exception. The model
 * string is copied out of native memory as UTF-16. This wrapper and its IWedge base each hold a
 * handle, and Dispose releases this layer's handle before the base's.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IWedgeBlock : IWedge {
  /// <summary>
  /// Pointer for this layer; the IWedge base holds the separately upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base gets the upcast pointer and always owns it; cMemoryOwn decides only whether this
  /// layer deletes its own pointer.
  /// </summary>
  internal IWedgeBlock(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IWedgeBlock_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a missing wedge block reaches native code as a null
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(IWedgeBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IWedgeBlock() {
    Dispose();
  }

  public override void Dispose() {
    // Locked so the finalizer and an explicit Dispose cannot both delete the native object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IWedgeBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Releases the IWedge layer after this one, within the same lock.
      base.Dispose();
    }
  }

  public virtual string GetModel() {
    // Marshal.PtrToStringUni reads UTF-16 characters up to the first null and returns null when
    // the native call gives a zero pointer.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IWedgeBlock_GetModel(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetModel(string model) {
    // The string is marshalled by the StorageSWIGPINVOKE declaration; this method does no
    // conversion.
    StorageSWIGPINVOKE.IWedgeBlock_SetModel(swigCPtr, model);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetLength() {
    double ret = StorageSWIGPINVOKE.IWedgeBlock_GetLength(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetLength(double length) {
    StorageSWIGPINVOKE.IWedgeBlock_SetLength(swigCPtr, length);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetWidth() {
    double ret = StorageSWIGPINVOKE.IWedgeBlock_GetWidth(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetWidth(double width) {
    StorageSWIGPINVOKE.IWedgeBlock_SetWidth(swigCPtr, width);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetHeight() {
    double ret = StorageSWIGPINVOKE.IWedgeBlock_GetHeight(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetHeight(double height) {
    StorageSWIGPINVOKE.IWedgeBlock_SetHeight(swigCPtr, height);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The angle is passed through unchanged; it is the wedge block's own value, separate from
  /// ITransformation2D's angle.
  /// </summary>
  public virtual double GetAngle() {
    double ret = StorageSWIGPINVOKE.IWedgeBlock_GetAngle(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetAngle(double angle) {
    StorageSWIGPINVOKE.IWedgeBlock_SetAngle(swigCPtr, angle);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Material velocity is stored as given, with no unit conversion or check here.
  /// </summary>
  public virtual double GetMaterialVelocity() {
    double ret = StorageSWIGPINVOKE.IWedgeBlock_GetMaterialVelocity(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetMaterialVelocity(double materialVelocity) {
    StorageSWIGPINVOKE.IWedgeBlock_SetMaterialVelocity(swigCPtr, materialVelocity);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
