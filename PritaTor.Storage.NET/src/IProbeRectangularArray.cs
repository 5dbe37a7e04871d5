/*
 * Wraps a native single rectangular-array probe in a managed class derived from IProbe. It exposes
 * one transducer, its mounting orientation, and the probe's connectors through StorageSWIGPINVOKE
 * calls on the stored handle. Returned objects are new owning wrappers, or null for a zero
 * pointer. Any exception the native layer left pending is rethrown after each call.
 */
namespace PritaTor.Storage.NET {
  using System;
  using System.Runtime.InteropServices;

  public class IProbeRectangularArray : IProbe {
    /// <summary>
    /// Native pointer held in a HandleRef so this wrapper stays reachable during each P/Invoke
    /// call. It is zeroed on dispose.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Ownership of the derived native object. It is tracked apart from the flag IProbe keeps for
    /// the upcast handle.
    /// </summary>
    private bool swigCMemOwnDerived;

    /// <summary>
    /// IProbe is always told it owns the upcast pointer. This class keeps the original pointer
    /// under the caller's ownership flag.
    /// </summary>
    internal IProbeRectangularArray(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IProbeRectangularArray_SWIGSmartPtrUpcast(cPtr), true) {
      swigCMemOwnDerived = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IProbeRectangularArray obj) {
      // Null maps to a zero handle, which is what SetTransducer(null) sends to native code.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IProbeRectangularArray() {
      Dispose();
    }

    public override void Dispose() {
      lock(this) {
        // The flag is cleared before delete and the handle is zeroed, so repeated Dispose calls,
        // including the finalizer's, never delete twice. IProbe is disposed afterwards under the
        // same lock.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnDerived) {
            swigCMemOwnDerived = false;
            StorageSWIGPINVOKE.delete_IProbeRectangularArray(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public virtual ITransducerRectangularArray GetTransducer() {
      IntPtr cPtr = StorageSWIGPINVOKE.IProbeRectangularArray_GetTransducer__SWIG_0(swigCPtr);
      // Disposing the returned wrapper deletes the native object it points to.
      ITransducerRectangularArray ret = (cPtr == IntPtr.Zero) ? null : new ITransducerRectangularArray(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void SetTransducer(ITransducerRectangularArray transducer) {
      StorageSWIGPINVOKE.IProbeRectangularArray_SetTransducer(swigCPtr, ITransducerRectangularArray.getCPtr(transducer));
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual MountingOrientation GetMountingOrientation() {
      // An int with no matching member is still cast to MountingOrientation unchanged.
      MountingOrientation ret = (MountingOrientation)StorageSWIGPINVOKE.IProbeRectangularArray_GetMountingOrientation(swigCPtr);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void SetMountingOrientation(MountingOrientation orientation) {
      StorageSWIGPINVOKE.IProbeRectangularArray_SetMountingOrientation(swigCPtr, (int)orientation);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual IMultiElementConnector GetConnector() {
      IntPtr cPtr = StorageSWIGPINVOKE.IProbeRectangularArray_GetConnector__SWIG_0(swigCPtr);
      IMultiElementConnector ret = (cPtr == IntPtr.Zero) ? null : new IMultiElementConnector(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IMultiElementConnectorCollection GetConnectors() {
      IntPtr cPtr = StorageSWIGPINVOKE.IProbeRectangularArray_GetConnectors__SWIG_0(swigCPtr);
      IMultiElementConnectorCollection ret = (cPtr == IntPtr.Zero) ? null : new IMultiElementConnectorCollection(cPtr, true);
      if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
