/*
 * Extends ITransducer with the length and width of a rectangular element and holds its own native
 * pointer alongside the base class's upcast one. Length and width each have a getter and a setter
 * that forward to native code and rethrow any pending error.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITransducerConventionalRectangular : ITransducer {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The upcast runs before either handle is stored; the base is handed ownership of its result,
  /// while cMemoryOwn decides only whether the derived pointer is deleted.
  /// </summary>
  internal ITransducerConventionalRectangular(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ITransducerConventionalRectangular_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITransducerConventionalRectangular obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITransducerConventionalRectangular() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          // This deletes the derived native object; the base handle is released afterwards in
          // base.Dispose.
          StorageSWIGPINVOKE.delete_ITransducerConventionalRectangular(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual double GetLength() {
    double ret = StorageSWIGPINVOKE.ITransducerConventionalRectangular_GetLength(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetLength(double length) {
    // There is no range check here, so a zero or negative length reaches native code unchanged.
    StorageSWIGPINVOKE.ITransducerConventionalRectangular_SetLength(swigCPtr, length);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetWidth() {
    double ret = StorageSWIGPINVOKE.ITransducerConventionalRectangular_GetWidth(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetWidth(double width) {
    StorageSWIGPINVOKE.ITransducerConventionalRectangular_SetWidth(swigCPtr, width);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
