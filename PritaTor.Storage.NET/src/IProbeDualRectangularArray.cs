/*
 * Wraps a native dual rectangular-array probe in a managed class derived from IProbe. Every public
 * call goes through StorageSWIGPINVOKE with the stored native handle. The probe exposes separate
 * pulsing and receiving transducers, a mounting orientation for each, and its connectors. Each
 * getter that returns an object wraps a non-zero native pointer in a new owning wrapper and
 * returns null for a zero pointer. After each native call, any exception the native layer left
 * pending is thrown before a result is returned. Dispose first releases this class's own handle,
 * then hands over to IProbe for its handle.
 */
namespace PritaTor.Storage.NET {
  using System;
  using System.Runtime.InteropServices;

  public class IProbeDualRectangularArray : IProbe {
    /// <summary>
    /// Native pointer for this wrapper. The HandleRef keeps this object reachable until each
    /// P/Invoke call that receives it returns. Dispose sets it to zero.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Whether this wrapper deletes the derived native object. It is kept apart from the ownership
    /// flag that IProbe holds for its own handle.
    /// </summary>
    private bool swigCMemOwnDerived;

    /// <summary>
    /// The base gets the pointer returned by the upcast call and is always told it owns it. This
    /// class stores the original pointer and the caller's ownership flag, so the two handles are
    /// released separately on dispose.
    /// </summary>
    internal IProbeDualRectangularArray(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IProbeDualRectangularArray_SWIGSmartPtrUpcast(cPtr), true) {
      swigCMemOwnDerived = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IProbeDualRectangularArray obj) {
      // A null wrapper maps to a zero handle, so passing null to a setter sends a null pointer to
      // the native side.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IProbeDualRectangularArray() {
      // Runs only if Dispose was never called, because Dispose suppresses finalization.
      Dispose();
    }

    public override void Dispose() {
      // The lock serializes Dispose calls on this instance. The flag is cleared before delete, so
      // a second call skips deletion. The handle is zeroed even when this wrapper does not own it,
      // so any later call passes a zero pointer.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnDerived) {
            swigCMemOwnDerived = false;
            StorageSWIGPINVOKE.delete_IProbeDualRectangularArray(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        // Base cleanup runs after the derived handle is released, inside the same lock.
        base.Dispose();
      }
    }

    public virtual ITransducerRectangularArray GetPulsingTransducer() {
      IntPtr cPtr = StorageSWIGPINVOKE.IProbeDualRectangularArray_GetPulsingTransducer__SWIG_0(swigCPtr);
      // The new wrapper owns the native pointer, so disposing or finalizing it deletes that native
      // object.
      ITransducerRectangularArray ret = (cPtr == IntPtr.Zero) ? null : new ITransducerRectangularArray(cPtr, true);
      // Errors raised in native code are recorded instead of crossing the boundary. This check
      // rethrows them as a managed exception.
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void SetPulsingTransducer(ITransducerRectangularArray pulsingTransducer) {
      // The argument goes over as its handle, or as a zero handle for null. The managed argument's
      // own ownership flag is not changed here.
      StorageSWIGPINVOKE.IProbeDualRectangularArray_SetPulsingTransducer(swigCPtr, ITransducerRectangularArray.getCPtr(pulsingTransducer));
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual ITransducerRectangularArray GetReceivingTransducer() {
      IntPtr cPtr = StorageSWIGPINVOKE.IProbeDualRectangularArray_GetReceivingTransducer__SWIG_0(swigCPtr);
      ITransducerRectangularArray ret = (cPtr == IntPtr.Zero) ? null : new ITransducerRectangularArray(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void SetReceivingTransducer(ITransducerRectangularArray receivingTransducer) {
      StorageSWIGPINVOKE.IProbeDualRectangularArray_SetReceivingTransducer(swigCPtr, ITransducerRectangularArray.getCPtr(receivingTransducer));
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual MountingOrientation GetMountingOrientationPulsingTransducer() {
      // The native int is cast without a check, so a value matching no MountingOrientation member
      // still returns as that enum type.
      MountingOrientation ret = (MountingOrientation)StorageSWIGPINVOKE.IProbeDualRectangularArray_GetMountingOrientationPulsingTransducer(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void SetMountingOrientationPulsingTransducer(MountingOrientation orientation) {
      // Only the enum's underlying int value crosses to native code.
      StorageSWIGPINVOKE.IProbeDualRectangularArray_SetMountingOrientationPulsingTransducer(swigCPtr, (int)orientation);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual MountingOrientation GetMountingOrientationReceivingTransducer() {
      MountingOrientation ret = (MountingOrientation)StorageSWIGPINVOKE.IProbeDualRectangularArray_GetMountingOrientationReceivingTransducer(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void SetMountingOrientationReceivingTransducer(MountingOrientation orientation) {
      StorageSWIGPINVOKE.IProbeDualRectangularArray_SetMountingOrientationReceivingTransducer(swigCPtr, (int)orientation);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual IMultiElementConnector GetConnector() {
      IntPtr cPtr = StorageSWIGPINVOKE.IProbeDualRectangularArray_GetConnector__SWIG_0(swigCPtr);
      // Returns a new owning wrapper on each call, or null when the native side returns a zero
      // pointer.
      IMultiElementConnector ret = (cPtr == IntPtr.Zero) ? null : new IMultiElementConnector(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IMultiElementConnectorCollection GetConnectors() {
      IntPtr cPtr = StorageSWIGPINVOKE.IProbeDualRectangularArray_GetConnectors__SWIG_0(swigCPtr);
      IMultiElementConnectorCollection ret = (cPtr == IntPtr.Zero) ? null : new IMultiElementConnectorCollection(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
