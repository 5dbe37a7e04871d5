/*
 * Wraps native storage objects as disposable C# classes: a collection of firing beam sets,
 * focusing settings and limits, focusing zones, and a formation base class with compound, linear
 * and sectorial variants. Each class holds a HandleRef to a native object and a flag saying
 * whether this wrapper must delete it. Every method passes that handle to a matching
 * StorageSWIGPINVOKE entry point, then checks SWIGPendingException and rethrows any error the
 * native call recorded. Objects returned by getters are wrapped as owning, so disposing or
 * finalizing them deletes what the native side returned. The three formation subclasses keep two
 * handles, their own and an upcast one held by the IFormation base, and their Dispose releases the
 * derived handle before the base one.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {


/// <summary>
/// Wraps a native collection of firing beam sets: adds a beam set with a connector or a
/// pulser/receiver connector pair and optional pin ids, removes it, counts entries and returns them
/// by index or by name.
/// </summary>
public class IFiringBeamSetCollection : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each P/Invoke call, so the finalizer
  /// cannot delete the native object while a call is still using the pointer. Dispose replaces it
  /// with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. It is cleared before the delete
  /// call, so a second Dispose, or the finalizer after an explicit Dispose, never deletes twice.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Internal, so only this assembly turns raw pointers into wrappers. With cMemoryOwn false the
  /// wrapper only borrows the pointer, and Dispose just forgets it.
  /// </summary>
  internal IFiringBeamSetCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a wrapper into the handle that native calls expect. A null wrapper becomes a zero
  /// pointer, so null arguments reach the native side as null pointers instead of throwing on this
  /// side.
  /// </summary>
  internal static HandleRef getCPtr(IFiringBeamSetCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ensures an owning wrapper that was never disposed still frees its native object when the
  /// garbage collector reclaims it.
  /// </summary>
  ~IFiringBeamSetCollection() {
    Dispose();
  }

  /// <summary>
  /// Can be called more than once: after the first call the handle is zero, so later calls skip the
  /// delete and only suppress finalization. Methods called after disposal pass a zero handle to the
  /// native side.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IFiringBeamSetCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposed explicitly, the object needs no finalizer; suppressing it also stops the
      // finalizer from running Dispose a second time.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Uses one connector for both pulser and receiver pins. The C# compiler picks an overload by
  /// argument count and types, and each overload forwards to its own numbered native entry point;
  /// overloads without pin ids leave those values to the native side.
  /// </summary>
  public virtual void Add(IBeamSet beamSet, IConnector connector, uint pulserPinId, uint receiverPinId) {
    StorageSWIGPINVOKE.IFiringBeamSetCollection_Add__SWIG_0(swigCPtr, IBeamSet.getCPtr(beamSet), IConnector.getCPtr(connector), pulserPinId, receiverPinId);
    // Native errors are not thrown across the interop boundary. They are stored as pending and
    // raised here after the call returns, so every wrapper method has to make this check right
    // after its native call.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Add(IBeamSet beamSet, IConnector connector, uint pulserPinId) {
    StorageSWIGPINVOKE.IFiringBeamSetCollection_Add__SWIG_1(swigCPtr, IBeamSet.getCPtr(beamSet), IConnector.getCPtr(connector), pulserPinId);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Add(IBeamSet beamSet, IConnector connector) {
    StorageSWIGPINVOKE.IFiringBeamSetCollection_Add__SWIG_2(swigCPtr, IBeamSet.getCPtr(beamSet), IConnector.getCPtr(connector));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes separate pulser and receiver connectors. Each connector becomes its own pointer through
  /// getCPtr, and a null connector is passed as a zero pointer.
  /// </summary>
  public virtual void Add(IBeamSet beamSet, IConnector pulserConnector, IConnector receiverConnector, uint pulserPinId, uint receiverPinId) {
    StorageSWIGPINVOKE.IFiringBeamSetCollection_Add__SWIG_3(swigCPtr, IBeamSet.getCPtr(beamSet), IConnector.getCPtr(pulserConnector), IConnector.getCPtr(receiverConnector), pulserPinId, receiverPinId);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Add(IBeamSet beamSet, IConnector pulserConnector, IConnector receiverConnector, uint pulserPinId) {
    StorageSWIGPINVOKE.IFiringBeamSetCollection_Add__SWIG_4(swigCPtr, IBeamSet.getCPtr(beamSet), IConnector.getCPtr(pulserConnector), IConnector.getCPtr(receiverConnector), pulserPinId);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Add(IBeamSet beamSet, IConnector pulserConnector, IConnector receiverConnector) {
    StorageSWIGPINVOKE.IFiringBeamSetCollection_Add__SWIG_5(swigCPtr, IBeamSet.getCPtr(beamSet), IConnector.getCPtr(pulserConnector), IConnector.getCPtr(receiverConnector));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The beam set is matched by the pointer its wrapper holds. A null or disposed beam set passes a
  /// zero pointer.
  /// </summary>
  public virtual void Remove(IBeamSet beamSet) {
    StorageSWIGPINVOKE.IFiringBeamSetCollection_Remove(swigCPtr, IBeamSet.getCPtr(beamSet));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returned as uint, the same type GetFiringBeamSet takes for its index.
  /// </summary>
  public virtual uint GetCount() {
    uint ret = StorageSWIGPINVOKE.IFiringBeamSetCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new owning wrapper around the returned pointer. Two calls for the same
  /// index therefore give two wrappers, and each deletes its own pointer when disposed. A zero
  /// pointer gives null.
  /// </summary>
  public virtual IFiringBeamSet GetFiringBeamSet(uint index) {
    IntPtr cPtr = StorageSWIGPINVOKE.IFiringBeamSetCollection_GetFiringBeamSet(swigCPtr, index);
    // The wrapper is built before the pending check. If an exception is pending, the wrapper can
    // no longer be reached once the exception is thrown, and its finalizer deletes the returned
    // pointer.
    IFiringBeamSet ret = (cPtr == IntPtr.Zero) ? null : new IFiringBeamSet(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name is marshalled as declared on the matching StorageSWIGPINVOKE method. A zero pointer
  /// from the lookup comes back as null, so callers must test the result before using it.
  /// </summary>
  public virtual IFiringBeamSet FindFiringBeamSet(string beamSetname) {
    IntPtr cPtr = StorageSWIGPINVOKE.IFiringBeamSetCollection_FindFiringBeamSet(swigCPtr, beamSetname);
    IFiringBeamSet ret = (cPtr == IntPtr.Zero) ? null : new IFiringBeamSet(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Wraps a native focusing setting made of a distance and a DepthFocusing mode, read and written
/// one value at a time.
/// </summary>
public class IFocusing : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IFocusing(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFocusing obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFocusing() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IFocusing(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual double GetDistance() {
    double ret = StorageSWIGPINVOKE.IFocusing_GetDistance(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDistance(double distance) {
    StorageSWIGPINVOKE.IFocusing_SetDistance(swigCPtr, distance);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to DepthFocusing without any check. A value that matches no named
  /// member still comes back as an enum value.
  /// </summary>
  public virtual DepthFocusing GetDepthFocusing() {
    int ret = StorageSWIGPINVOKE.IFocusing_GetDepthFocusing(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (DepthFocusing)ret;
  }

  /// <summary>
  /// The enum is sent as its underlying int, so any int cast to DepthFocusing is passed through
  /// unchanged.
  /// </summary>
  public virtual void SetDepthFocusing(DepthFocusing depthFocusing) {
    StorageSWIGPINVOKE.IFocusing_SetDepthFocusing(swigCPtr, (int)depthFocusing);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Wraps native minimum, maximum and resolution values. The setters forward each value on its own
/// and check nothing here, for example that minimum does not exceed maximum.
/// </summary>
public class IFocusingLimits : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IFocusingLimits(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFocusingLimits obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFocusingLimits() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IFocusingLimits(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual double GetMinimum() {
    double ret = StorageSWIGPINVOKE.IFocusingLimits_GetMinimum(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The misspelled parameter name does not matter: the value is passed on as given.
  /// </summary>
  public virtual void SetMinimum(double minimun) {
    StorageSWIGPINVOKE.IFocusingLimits_SetMinimum(swigCPtr, minimun);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetMaximum() {
    double ret = StorageSWIGPINVOKE.IFocusingLimits_GetMaximum(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetMaximum(double maximum) {
    StorageSWIGPINVOKE.IFocusingLimits_SetMaximum(swigCPtr, maximum);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetResolution() {
    double ret = StorageSWIGPINVOKE.IFocusingLimits_GetResolution(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetResolution(double resolution) {
    StorageSWIGPINVOKE.IFocusingLimits_SetResolution(swigCPtr, resolution);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Wraps a native focusing zone that exposes two IFocusingLimits objects, one for index limits and
/// one for depth limits.
/// </summary>
public class IFocusingZone : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IFocusingZone(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFocusingZone obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFocusingZone() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IFocusingZone(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns a new owning IFocusingLimits each time, or null for a zero pointer. Dispose it when
  /// done so the returned native object is freed at once rather than at finalization.
  /// </summary>
  public virtual IFocusingLimits GetIndexLimits() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFocusingZone_GetIndexLimits(swigCPtr);
    IFocusingLimits ret = (cPtr == IntPtr.Zero) ? null : new IFocusingLimits(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same rules as GetIndexLimits: a fresh owning wrapper per call, and null when the
  /// native side returns a zero pointer.
  /// </summary>
  public virtual IFocusingLimits GetDepthLimits() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFocusingZone_GetDepthLimits(swigCPtr);
    IFocusingLimits ret = (cPtr == IntPtr.Zero) ? null : new IFocusingLimits(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Base for the three formation wrappers. It holds the element count of the primary axis, which
/// subclasses inherit through the upcast handle passed to this constructor.
/// </summary>
public class IFormation : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// Subclasses always pass true here, so this base owns the upcast pointer it receives, whatever
  /// ownership the subclass was given.
  /// </summary>
  internal IFormation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFormation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFormation() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IFormation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int GetNumberOfElementPrimaryAxis() {
    int ret = StorageSWIGPINVOKE.IFormation_GetNumberOfElementPrimaryAxis(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetNumberOfElementPrimaryAxis(int numberOfElementPrimaryAxis) {
    StorageSWIGPINVOKE.IFormation_SetNumberOfElementPrimaryAxis(swigCPtr, numberOfElementPrimaryAxis);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Compound formation: two refracted angle ranges and the first element of the first law and last
/// element of the last law, on top of the primary-axis count from IFormation.
/// </summary>
public class IFormationCompound : IFormation {
  /// <summary>
  /// Hides the base field of the same name. This derived pointer is used only for
  /// IFormationCompound_* calls, while inherited IFormation methods use the base's upcast handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Covers only the derived pointer. The base keeps its own flag for the upcast pointer.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// IFormationCompound_SWIGSmartPtrUpcast converts cPtr for the base, which wraps the result as
  /// owning. Base Dispose therefore deletes that upcast pointer through delete_IFormation even when
  /// this wrapper only borrows cPtr.
  /// </summary>
  internal IFormationCompound(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IFormationCompound_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFormationCompound obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFormationCompound() {
    Dispose();
  }

  /// <summary>
  /// Deletes the derived pointer first, then calls base.Dispose to release the upcast pointer.
  /// Calling base.Dispose inside the lock works because C# locks can be re-entered by the thread
  /// that holds them.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IFormationCompound(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Returns a new owning IAngleRange, or null for a zero pointer. The caller should dispose it.
  /// </summary>
  public virtual IAngleRange GetAngleRefractedPrimary() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFormationCompound_GetAngleRefractedPrimary(swigCPtr);
    IAngleRange ret = (cPtr == IntPtr.Zero) ? null : new IAngleRange(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the range's pointer through getCPtr. A null range reaches the native side as a zero
  /// pointer.
  /// </summary>
  public virtual void SetAngleRefractedPrimary(IAngleRange angleRefractedPrimary) {
    StorageSWIGPINVOKE.IFormationCompound_SetAngleRefractedPrimary(swigCPtr, IAngleRange.getCPtr(angleRefractedPrimary));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IAngleRange GetAngleRefractedSecondary() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFormationCompound_GetAngleRefractedSecondary(swigCPtr);
    IAngleRange ret = (cPtr == IntPtr.Zero) ? null : new IAngleRange(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetAngleRefractedSecondary(IAngleRange angleRefractedSecondary) {
    StorageSWIGPINVOKE.IFormationCompound_SetAngleRefractedSecondary(swigCPtr, IAngleRange.getCPtr(angleRefractedSecondary));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// An int element index read through the derived handle. IFormationLinear and IFormationSectorial
  /// have accessors of the same name that call their own entry points.
  /// </summary>
  public virtual int GetFirstElementOfFirstLaw() {
    int ret = StorageSWIGPINVOKE.IFormationCompound_GetFirstElementOfFirstLaw(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetFirstElementOfFirstLaw(int firstElementOfFirstLaw) {
    StorageSWIGPINVOKE.IFormationCompound_SetFirstElementOfFirstLaw(swigCPtr, firstElementOfFirstLaw);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int GetLastElementOfLastLaw() {
    int ret = StorageSWIGPINVOKE.IFormationCompound_GetLastElementOfLastLaw(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetLastElementOfLastLaw(int lastElementOfLastLaw) {
    StorageSWIGPINVOKE.IFormationCompound_SetLastElementOfLastLaw(swigCPtr, lastElementOfLastLaw);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Linear formation: an angle, an element step held both as an int and as a double, and first and
/// last element indexes, on top of the primary-axis count from the base.
/// </summary>
public class IFormationLinear : IFormation {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Follows the same constructor pattern as IFormationCompound: the upcast pointer goes to an
  /// owning base, and cMemoryOwn applies only to the derived pointer.
  /// </summary>
  internal IFormationLinear(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IFormationLinear_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFormationLinear obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFormationLinear() {
    Dispose();
  }

  /// <summary>
  /// Releases this subclass's pointer first and then the base pointer, the same order as
  /// IFormationCompound.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IFormationLinear(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual double GetAngle() {
    double ret = StorageSWIGPINVOKE.IFormationLinear_GetAngle(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetAngle(double angle) {
    StorageSWIGPINVOKE.IFormationLinear_SetAngle(swigCPtr, angle);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int step is read from its own native entry point, separate from GetStepElementFloat.
  /// </summary>
  public virtual int GetStepElement() {
    int ret = StorageSWIGPINVOKE.IFormationLinear_GetStepElement(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetStepElement(int stepElement) {
    StorageSWIGPINVOKE.IFormationLinear_SetStepElement(swigCPtr, stepElement);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int GetFirstElementOfFirstLaw() {
    int ret = StorageSWIGPINVOKE.IFormationLinear_GetFirstElementOfFirstLaw(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetFirstElementOfFirstLaw(int firstElementOfFirstLaw) {
    StorageSWIGPINVOKE.IFormationLinear_SetFirstElementOfFirstLaw(swigCPtr, firstElementOfFirstLaw);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int GetLastElementOfLastLaw() {
    int ret = StorageSWIGPINVOKE.IFormationLinear_GetLastElementOfLastLaw(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetLastElementOfLastLaw(int lastElementOfLastLaw) {
    StorageSWIGPINVOKE.IFormationLinear_SetLastElementOfLastLaw(swigCPtr, lastElementOfLastLaw);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the step as a double through its own entry point. Values written through SetStepElement
  /// and SetStepElementFloat take different native calls.
  /// </summary>
  public virtual double GetStepElementFloat() {
    double ret = StorageSWIGPINVOKE.IFormationLinear_GetStepElementFloat(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetStepElementFloat(double stepElement) {
    StorageSWIGPINVOKE.IFormationLinear_SetStepElementFloat(swigCPtr, stepElement);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Sectorial formation: two refracted angle ranges, a first element and an element count for the
/// secondary axis. The primary-axis count comes from IFormation.
/// </summary>
public class IFormationSectorial : IFormation {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the upcast pointer as owning. cMemoryOwn decides only whether this subclass
  /// deletes its own pointer.
  /// </summary>
  internal IFormationSectorial(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IFormationSectorial_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFormationSectorial obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFormationSectorial() {
    Dispose();
  }

  /// <summary>
  /// Releases the sectorial pointer, then the base's upcast pointer, under one re-entered lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IFormationSectorial(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each call returns a fresh owning IAngleRange, or null for a zero pointer.
  /// </summary>
  public virtual IAngleRange GetAngleRefractedPrimary() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFormationSectorial_GetAngleRefractedPrimary(swigCPtr);
    IAngleRange ret = (cPtr == IntPtr.Zero) ? null : new IAngleRange(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetAngleRefractedPrimary(IAngleRange angleRefractedPrimary) {
    StorageSWIGPINVOKE.IFormationSectorial_SetAngleRefractedPrimary(swigCPtr, IAngleRange.getCPtr(angleRefractedPrimary));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IAngleRange GetAngleRefractedSecondary() {
    IntPtr cPtr = StorageSWIGPINVOKE.IFormationSectorial_GetAngleRefractedSecondary(swigCPtr);
    IAngleRange ret = (cPtr == IntPtr.Zero) ? null : new IAngleRange(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetAngleRefractedSecondary(IAngleRange angleRefractedSecondary) {
    StorageSWIGPINVOKE.IFormationSectorial_SetAngleRefractedSecondary(swigCPtr, IAngleRange.getCPtr(angleRefractedSecondary));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int GetFirstElementOfFirstLaw() {
    int ret = StorageSWIGPINVOKE.IFormationSectorial_GetFirstElementOfFirstLaw(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetFirstElementOfFirstLaw(int firstElementOfFirstLaw) {
    StorageSWIGPINVOKE.IFormationSectorial_SetFirstElementOfFirstLaw(swigCPtr, firstElementOfFirstLaw);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Counterpart of the inherited GetNumberOfElementPrimaryAxis, but read through this subclass's
  /// own handle and entry point.
  /// </summary>
  public virtual int GetNumberOfElementSecondaryAxis() {
    int ret = StorageSWIGPINVOKE.IFormationSectorial_GetNumberOfElementSecondaryAxis(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int is forwarded with no range check on this side. The pending-exception check after the
  /// call raises any error the native side records.
  /// </summary>
  public virtual void SetNumberOfElementSecondaryAxis(int numberOfElementSecondaryAxis) {
    StorageSWIGPINVOKE.IFormationSectorial_SetNumberOfElementSecondaryAxis(swigCPtr, numberOfElementSecondaryAxis);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
