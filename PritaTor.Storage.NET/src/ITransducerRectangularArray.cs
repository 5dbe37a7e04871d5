/*
 * Wraps a native rectangular transducer array so managed code can read and set its element
 * collection, element size, gaps and element counts along two axes. Each getter or setter passes
 * the wrapped handle to a matching StorageSWIGPINVOKE function. It then checks
 * SWIGPendingException and rethrows any exception the native side left pending, so callers see
 * native failures as managed exceptions. The wrapper keeps its own handle and ownership flag
 * beside those of its ITransducer base, and Dispose releases this layer first and then the base.
 * After disposal the handle is zero, and later calls pass that zero handle to native code.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITransducerRectangularArray : ITransducer {
  /// <summary>
  /// Handle to the native object as seen by this class, separate from the upcast handle the
  /// ITransducer base holds.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this layer must delete its native object; it is cleared before the delete so the
  /// delete runs at most once.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base gets the upcast pointer with ownership always true, while this class records the
  /// caller's choice, so each layer releases its own pointer in Dispose.
  /// </summary>
  internal ITransducerRectangularArray(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ITransducerRectangularArray_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    // Using this wrapper as the HandleRef owner keeps it reachable while a native call that uses
    // the handle is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so null can be passed through to native code.
  /// </summary>
  internal static HandleRef getCPtr(ITransducerRectangularArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ITransducerRectangularArray() {
    Dispose();
  }

  public override void Dispose() {
    // The lock makes an explicit Dispose and the finalizer's Dispose run one at a time, so the
    // native delete is not issued twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // Clearing the flag before deleting means a repeated call skips the delete.
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ITransducerRectangularArray(swigCPtr);
        }
        // Zeroing the handle marks the wrapper as disposed whether or not it owned the native
        // object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base releases its own upcast pointer after this layer has released the derived one,
      // inside the same lock.
      base.Dispose();
    }
  }

  public virtual IElementCollection GetElements() {
    // The collection wrapper is created as owner of its native object, so disposing it releases
    // that object; a zero pointer yields null.
    IntPtr cPtr = StorageSWIGPINVOKE.ITransducerRectangularArray_GetElements__SWIG_0(swigCPtr);
    IElementCollection ret = (cPtr == IntPtr.Zero) ? null : new IElementCollection(cPtr, true);
    // If an exception is pending, the wrapper already built is dropped and later released by its
    // finalizer.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values come straight from the native object, with no conversion or range check here.
  /// </summary>
  public virtual double GetElementLength() {
    double ret = StorageSWIGPINVOKE.ITransducerRectangularArray_GetElementLength(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetElementWidth() {
    double ret = StorageSWIGPINVOKE.ITransducerRectangularArray_GetElementWidth(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetElementGapOnPrimaryAxis() {
    double ret = StorageSWIGPINVOKE.ITransducerRectangularArray_GetElementGapOnPrimaryAxis(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetElementGapOnSecondaryAxis() {
    double ret = StorageSWIGPINVOKE.ITransducerRectangularArray_GetElementGapOnSecondaryAxis(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counts are returned as signed int, exactly as the native call gives them.
  /// </summary>
  public virtual int GetNumberElementOnPrimaryAxis() {
    int ret = StorageSWIGPINVOKE.ITransducerRectangularArray_GetNumberElementOnPrimaryAxis(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetNumberElementOnSecondaryAxis() {
    int ret = StorageSWIGPINVOKE.ITransducerRectangularArray_GetNumberElementOnSecondaryAxis(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetNumberElement() {
    int ret = StorageSWIGPINVOKE.ITransducerRectangularArray_GetNumberElement(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetElements(IElementCollection elements) {
    // A null collection reaches native code as a zero handle through getCPtr.
    StorageSWIGPINVOKE.ITransducerRectangularArray_SetElements(swigCPtr, IElementCollection.getCPtr(elements));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetElementLength(double elementLength) {
    StorageSWIGPINVOKE.ITransducerRectangularArray_SetElementLength(swigCPtr, elementLength);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetElementWidth(double elementWidth) {
    StorageSWIGPINVOKE.ITransducerRectangularArray_SetElementWidth(swigCPtr, elementWidth);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetElementGapOnPrimaryAxis(double elementGapOnPrimaryAxis) {
    StorageSWIGPINVOKE.ITransducerRectangularArray_SetElementGapOnPrimaryAxis(swigCPtr, elementGapOnPrimaryAxis);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetElementGapOnSecondaryAxis(double elementGapOnSecondaryAxis) {
    StorageSWIGPINVOKE.ITransducerRectangularArray_SetElementGapOnSecondaryAxis(swigCPtr, elementGapOnSecondaryAxis);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
