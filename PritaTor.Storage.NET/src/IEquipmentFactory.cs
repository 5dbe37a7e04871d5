/*
 * Wraps a native equipment factory so .NET callers can build wedges, transducers, probes,
 * acquisition units and encoders through StorageSWIGPINVOKE entry points. Each Create or Add
 * method forwards either plain values or the handles of wrappers made earlier to one native
 * function. A zero pointer becomes null; any other pointer is wrapped in a new object that owns
 * it. Before returning, each method rethrows any exception the native side left pending. Wedges
 * and transducers are created first and then passed into the probe methods, and Dispose or the
 * finalizer deletes the factory's native object once when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {
public class IEquipmentFactory : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable until each
  /// interop call completes, so the finalizer cannot release the native object in the middle of a
  /// call. It is set to a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Dispose clears it before
  /// calling the native delete, so a later pass never deletes a second time.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// cMemoryOwn decides whether Dispose will delete the native object. Every method in this class
  /// passes true for the objects it returns.
  /// </summary>
  internal IEquipmentFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the raw handle used when a wrapper is passed as an argument. A null wrapper becomes a
  /// zero handle, so native code receives a null pointer instead of the call throwing here.
  /// </summary>
  internal static HandleRef getCPtr(IEquipmentFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose when the wrapper is collected without an explicit Dispose, so owned native memory
  /// is still released.
  /// </summary>
  ~IEquipmentFactory() {
    Dispose();
  }

  /// <summary>
  /// Can be called more than once: when the handle is already zero, the body only suppresses
  /// finalization. For example, Dispose followed by the finalizer, or Dispose called twice, deletes
  /// the native object only on the first call.
  /// </summary>
  public virtual void Dispose() {
    // The lock makes concurrent Dispose calls on one instance check and clear the ownership flag
    // and handle as a single step.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IEquipmentFactory(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned. A non-owning wrapper therefore just
        // forgets the pointer, and any later call passes a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After an explicit Dispose, this stops the finalizer from running a second, empty Dispose.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// This is the pattern every factory method follows: call native code, wrap a nonzero pointer in
  /// an owning wrapper, check for a pending exception, then return. The material name and the four
  /// doubles pass through unchanged.
  /// </summary>
  public virtual IWedgeImmersion CreateWedgeImmersion(String materialName, double materialVelocity, double angle, double roof, double height) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateWedgeImmersion(swigCPtr, materialName, materialVelocity, angle, roof, height);
    // A zero pointer yields null instead of a wrapper, so callers need a null check as well as
    // exception handling.
    IWedgeImmersion ret = (cPtr == IntPtr.Zero) ? null : new IWedgeImmersion(cPtr, true);
    // Native errors are not returned directly; they are stored as pending during the call and
    // thrown here. The wrapper built on the line above is then unreferenced, and because it owns
    // its pointer, its finalizer later deletes that native object.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Model name and dimensions are forwarded as given. No range check happens on this side, so zero
  /// or negative sizes reach native code unchanged.
  /// </summary>
  public virtual IWedgeConventional CreateWedgeConventional(String model, double length, double width, double height, double angle) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateWedgeConventional(swigCPtr, model, length, width, height, angle);
    IWedgeConventional ret = (cPtr == IntPtr.Zero) ? null : new IWedgeConventional(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IWedgeRectangularArray CreateWedgeRectangularArray(String model, double length, double width, double height, double angle) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateWedgeRectangularArray(swigCPtr, model, length, width, height, angle);
    IWedgeRectangularArray ret = (cPtr == IntPtr.Zero) ? null : new IWedgeRectangularArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IWedgeDualRectangularArray CreateWedgeDualRectangularArray(String model, double length, double width, double height, double angle) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateWedgeDualRectangularArray(swigCPtr, model, length, width, height, angle);
    IWedgeDualRectangularArray ret = (cPtr == IntPtr.Zero) ? null : new IWedgeDualRectangularArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The rectangular transducer takes a length and a width, while the round one below takes a
  /// single diameter. Both go to their own native function.
  /// </summary>
  public virtual ITransducerConventionalRectangular CreateTransducerConventionalRectangular(String model, double frequency, double length, double width) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateTransducerConventionalRectangular(swigCPtr, model, frequency, length, width);
    ITransducerConventionalRectangular ret = (cPtr == IntPtr.Zero) ? null : new ITransducerConventionalRectangular(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ITransducerConventionalRound CreateTransducerConventionalRound(String model, double frequency, double diameter) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateTransducerConventionalRound(swigCPtr, model, frequency, diameter);
    ITransducerConventionalRound ret = (cPtr == IntPtr.Zero) ? null : new ITransducerConventionalRound(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The element counts are signed ints passed as they are, so a negative count is not rejected in
  /// this wrapper.
  /// </summary>
  public virtual ITransducerRectangularArray CreateTransducerRectangularArray(String model, double frequency, int nbElementsPrimary, int nbElementsSecondary, double elementLength, double elementWidth) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateTransducerRectangularArray(swigCPtr, model, frequency, nbElementsPrimary, nbElementsSecondary, elementLength, elementWidth);
    ITransducerRectangularArray ret = (cPtr == IntPtr.Zero) ? null : new ITransducerRectangularArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three CreateConventionalRound overloads reach three separate native entry points, chosen
  /// by the static type of the wedge argument. A null variable typed as IWedgeImmersion still
  /// selects this overload and sends a zero wedge handle. A bare null literal is ambiguous between
  /// this overload and the next one and does not compile.
  /// </summary>
  public virtual IProbeConventional CreateConventionalRound(String name, ITransducerConventionalRound transducerRound, IWedgeImmersion wedgeImmersion) {
    // getCPtr only lends the handles. The transducer and wedge wrappers keep their ownership
    // flags, so they still delete their own native objects when disposed.
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateConventionalRound__SWIG_0(swigCPtr, name, ITransducerConventionalRound.getCPtr(transducerRound), IWedgeImmersion.getCPtr(wedgeImmersion));
    IProbeConventional ret = (cPtr == IntPtr.Zero) ? null : new IProbeConventional(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IProbeConventional CreateConventionalRound(String name, ITransducerConventionalRound transducerRound, IWedgeConventional wedgeConventional) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateConventionalRound__SWIG_1(swigCPtr, name, ITransducerConventionalRound.getCPtr(transducerRound), IWedgeConventional.getCPtr(wedgeConventional));
    IProbeConventional ret = (cPtr == IntPtr.Zero) ? null : new IProbeConventional(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With no wedge argument, this overload calls its own native entry point rather than passing a
  /// zero wedge handle to one of the others.
  /// </summary>
  public virtual IProbeConventional CreateConventionalRound(String name, ITransducerConventionalRound transducerRound) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateConventionalRound__SWIG_2(swigCPtr, name, ITransducerConventionalRound.getCPtr(transducerRound));
    IProbeConventional ret = (cPtr == IntPtr.Zero) ? null : new IProbeConventional(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors the round overloads with a rectangular transducer; the static wedge type again selects
  /// the native entry point.
  /// </summary>
  public virtual IProbeConventional CreateConventionalRectangular(String name, ITransducerConventionalRectangular transducerRectangular, IWedgeImmersion wedgeImmersion) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateConventionalRectangular__SWIG_0(swigCPtr, name, ITransducerConventionalRectangular.getCPtr(transducerRectangular), IWedgeImmersion.getCPtr(wedgeImmersion));
    IProbeConventional ret = (cPtr == IntPtr.Zero) ? null : new IProbeConventional(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IProbeConventional CreateConventionalRectangular(String name, ITransducerConventionalRectangular transducerRectangular, IWedgeConventional wedgeConventional) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateConventionalRectangular__SWIG_1(swigCPtr, name, ITransducerConventionalRectangular.getCPtr(transducerRectangular), IWedgeConventional.getCPtr(wedgeConventional));
    IProbeConventional ret = (cPtr == IntPtr.Zero) ? null : new IProbeConventional(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IProbeConventional CreateConventionalRectangular(String name, ITransducerConventionalRectangular transducerRectangular) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateConventionalRectangular__SWIG_2(swigCPtr, name, ITransducerConventionalRectangular.getCPtr(transducerRectangular));
    IProbeConventional ret = (cPtr == IntPtr.Zero) ? null : new IProbeConventional(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Array probes accept an immersion wedge, a rectangular-array wedge or no wedge. All three
  /// overloads return IProbeRectangularArray.
  /// </summary>
  public virtual IProbeRectangularArray CreateRectangularArray(String name, ITransducerRectangularArray transducerArray, IWedgeImmersion wedgeImmersion) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateRectangularArray__SWIG_0(swigCPtr, name, ITransducerRectangularArray.getCPtr(transducerArray), IWedgeImmersion.getCPtr(wedgeImmersion));
    IProbeRectangularArray ret = (cPtr == IntPtr.Zero) ? null : new IProbeRectangularArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IProbeRectangularArray CreateRectangularArray(String name, ITransducerRectangularArray transducerArray, IWedgeRectangularArray wedgeArray) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateRectangularArray__SWIG_1(swigCPtr, name, ITransducerRectangularArray.getCPtr(transducerArray), IWedgeRectangularArray.getCPtr(wedgeArray));
    IProbeRectangularArray ret = (cPtr == IntPtr.Zero) ? null : new IProbeRectangularArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IProbeRectangularArray CreateRectangularArray(String name, ITransducerRectangularArray transducerArray) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateRectangularArray__SWIG_2(swigCPtr, name, ITransducerRectangularArray.getCPtr(transducerArray));
    IProbeRectangularArray ret = (cPtr == IntPtr.Zero) ? null : new IProbeRectangularArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handles are forwarded in the order pulsing transducer, receiving transducer, dual-array wedge,
  /// each taken from its own wrapper through getCPtr.
  /// </summary>
  public virtual IProbeDualRectangularArray CreateDualRectangularArray(String name, ITransducerRectangularArray pulsingTransducer, ITransducerRectangularArray receivingTransducer, IWedgeDualRectangularArray wedgeDualArray) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateDualRectangularArray__SWIG_0(swigCPtr, name, ITransducerRectangularArray.getCPtr(pulsingTransducer), ITransducerRectangularArray.getCPtr(receivingTransducer), IWedgeDualRectangularArray.getCPtr(wedgeDualArray));
    IProbeDualRectangularArray ret = (cPtr == IntPtr.Zero) ? null : new IProbeDualRectangularArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IProbeDualRectangularArray CreateDualRectangularArray(String name, ITransducerRectangularArray pulsingTransducer, ITransducerRectangularArray receivingTransducer) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateDualRectangularArray__SWIG_1(swigCPtr, name, ITransducerRectangularArray.getCPtr(pulsingTransducer), ITransducerRectangularArray.getCPtr(receivingTransducer));
    IProbeDualRectangularArray ret = (cPtr == IntPtr.Zero) ? null : new IProbeDualRectangularArray(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Platform and Model enums are cast to int for the native call. Any value held in these enum
  /// types, including one with no named member, is forwarded unchanged.
  /// </summary>
  public virtual IAcquisitionUnit AddAcquisitionUnit(String name, IDeviceInfo.Platform platform, IDeviceInfo.Model model) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_AddAcquisitionUnit(swigCPtr, name, (int)platform, (int)model);
    IAcquisitionUnit ret = (cPtr == IntPtr.Zero) ? null : new IAcquisitionUnit(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// distanceResolution is forwarded unchanged, and the returned IEncoderSensor owns its native
  /// object like the other products of this factory.
  /// </summary>
  public virtual IEncoderSensor CreateEncoder(String name, double distanceResolution) {
    IntPtr cPtr = StorageSWIGPINVOKE.IEquipmentFactory_CreateEncoder(swigCPtr, name, distanceResolution);
    IEncoderSensor ret = (cPtr == IntPtr.Zero) ? null : new IEncoderSensor(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
