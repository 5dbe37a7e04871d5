/*
 * Exposes a scan plan held in native code: its patches, specimen, acquisition units, factories,
 * inspection methods and specimen position, plus creators for plate, pipe, bar and welded
 * specimens built from dimensions. Getters for collections and factories wrap the returned pointer
 * with ownership true. Every method that returns ISpecimen first asks the native side for the
 * specimen's type, then picks IWeldedSpecimen or ISpecimen and passes ownership false. The welded
 * creators skip that type query and build an IWeldedSpecimen directly. Every call forwards the
 * stored handle and rethrows a pending native exception.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IScanPlan : IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef so this object cannot be finalized while a native call
  /// is using the pointer; it becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose calls delete_IScanPlan. ISetup.GetScanPlan constructs this class with
  /// true.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IScanPlan(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null IScanPlan to a zero handle so native calls can accept an absent plan.
  /// </summary>
  internal static HandleRef getCPtr(IScanPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; it goes
  /// through the same release path.
  /// </summary>
  ~IScanPlan() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls with the finalizer. Once the handle is zero,
  /// later calls only suppress finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // The flag is cleared before the delete call so that no re-entry can delete the same
          // pointer twice.
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IScanPlan(swigCPtr);
        }
        // A non-owning wrapper only drops its pointer here; the native object itself is left
        // untouched.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IPatchCollection GetPatches() {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_GetPatches__SWIG_0(swigCPtr);
    IPatchCollection ret = (cPtr == IntPtr.Zero) ? null : new IPatchCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISpecimen GetSpecimen() {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_GetSpecimen__SWIG_0(swigCPtr);
    // Here the pending check runs before any wrapper is created, so a failed native call produces
    // no managed object. The collection getters do the reverse: they wrap first and check
    // afterwards.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if(cPtr == IntPtr.Zero) {
      return null;
    }
    // The HandleRef has no managed owner because no wrapper exists yet; the type query only needs
    // the raw pointer.
    SpecimenType jtype = (SpecimenType) StorageSWIGPINVOKE.GetSpecimenType( new HandleRef(null, cPtr) );
    // Only weldedSpecimen selects the derived wrapper; any other value, including one not named in
    // SpecimenType, falls through to a plain ISpecimen.
    switch ((int)jtype) {
      case ((int)SpecimenType.weldedSpecimen):
        return new IWeldedSpecimen(cPtr, false); // --> memmory management handled by c++ code
      default:
        return new ISpecimen(cPtr, false); // --> memmory management handled by c++ code
    }
  }

  public virtual IAcquisitionUnitCollection GetAcquisitionUnits() {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_GetAcquisitionUnits__SWIG_0(swigCPtr);
    IAcquisitionUnitCollection ret = (cPtr == IntPtr.Zero) ? null : new IAcquisitionUnitCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three dimensions reach native code unchanged; no sign or range check is done here.
  /// </summary>
  public virtual ISpecimen CreatePlateSpecimen(double length, double width, double thick) {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_CreatePlateSpecimen(swigCPtr, length, width, thick);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if(cPtr == IntPtr.Zero) {
      return null;
    }
    SpecimenType jtype = (SpecimenType) StorageSWIGPINVOKE.GetSpecimenType( new HandleRef(null, cPtr) );
    switch ((int)jtype) {
      case ((int)SpecimenType.weldedSpecimen):
        return new IWeldedSpecimen(cPtr, false); // --> memmory management handled by c++ code
      default:
        return new ISpecimen(cPtr, false); // --> memmory management handled by c++ code
    }
  }

  /// <summary>
  /// The three CreatePipeSpecimen overloads call separate native entry points. Each shorter one
  /// drops angleRange and then angleStart, and this wrapper supplies no value for the omitted
  /// arguments. The ScanPath is passed as its int value.
  /// </summary>
  public virtual ISpecimen CreatePipeSpecimen(double length, double diam, double thick, ScanPath scanPath, double angleStart, double angleRange) {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_CreatePipeSpecimen__SWIG_0(swigCPtr, length, diam, thick, (int)scanPath, angleStart, angleRange);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if(cPtr == IntPtr.Zero) {
      return null;
    }
    SpecimenType jtype = (SpecimenType) StorageSWIGPINVOKE.GetSpecimenType( new HandleRef(null, cPtr) );
    switch ((int)jtype) {
      case ((int)SpecimenType.weldedSpecimen):
        return new IWeldedSpecimen(cPtr, false); // --> memmory management handled by c++ code
      default:
        return new ISpecimen(cPtr, false); // --> memmory management handled by c++ code
    }
  }

  /// <summary>
  /// Same as the six-argument form minus angleRange; it uses entry point __SWIG_1.
  /// </summary>
  public virtual ISpecimen CreatePipeSpecimen(double length, double diam, double thick, ScanPath scanPath, double angleStart) {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_CreatePipeSpecimen__SWIG_1(swigCPtr, length, diam, thick, (int)scanPath, angleStart);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if(cPtr == IntPtr.Zero) {
      return null;
    }
    SpecimenType jtype = (SpecimenType) StorageSWIGPINVOKE.GetSpecimenType( new HandleRef(null, cPtr) );
    switch ((int)jtype) {
      case ((int)SpecimenType.weldedSpecimen):
        return new IWeldedSpecimen(cPtr, false); // --> memmory management handled by c++ code
      default:
        return new ISpecimen(cPtr, false); // --> memmory management handled by c++ code
    }
  }

  /// <summary>
  /// Same as the longer forms with both angles omitted; it uses entry point __SWIG_2.
  /// </summary>
  public virtual ISpecimen CreatePipeSpecimen(double length, double diam, double thick, ScanPath scanPath) {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_CreatePipeSpecimen__SWIG_2(swigCPtr, length, diam, thick, (int)scanPath);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if(cPtr == IntPtr.Zero) {
      return null;
    }
    SpecimenType jtype = (SpecimenType) StorageSWIGPINVOKE.GetSpecimenType( new HandleRef(null, cPtr) );
    switch ((int)jtype) {
      case ((int)SpecimenType.weldedSpecimen):
        return new IWeldedSpecimen(cPtr, false); // --> memmory management handled by c++ code
      default:
        return new ISpecimen(cPtr, false); // --> memmory management handled by c++ code
    }
  }

  /// <summary>
  /// A bar takes only length and diameter, with no thickness. The result goes through the same type
  /// query as the other creators.
  /// </summary>
  public virtual ISpecimen CreateBarSpecimen(double length, double diam, ScanPath scanPath) {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_CreateBarSpecimen(swigCPtr, length, diam, (int)scanPath);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if(cPtr == IntPtr.Zero) {
      return null;
    }
    SpecimenType jtype = (SpecimenType) StorageSWIGPINVOKE.GetSpecimenType( new HandleRef(null, cPtr) );
    switch ((int)jtype) {
      case ((int)SpecimenType.weldedSpecimen):
        return new IWeldedSpecimen(cPtr, false); // --> memmory management handled by c++ code
      default:
        return new ISpecimen(cPtr, false); // --> memmory management handled by c++ code
    }
  }

  /// <summary>
  /// Unlike the ISpecimen creators, this makes no type query and builds the result with ownership
  /// true.
  /// </summary>
  public virtual IWeldedSpecimen CreateWeldedPlateSpecimen(double length, double width) {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_CreateWeldedPlateSpecimen(swigCPtr, length, width);
    IWeldedSpecimen ret = (cPtr == IntPtr.Zero) ? null : new IWeldedSpecimen(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The welded pipe overloads mirror CreatePipeSpecimen but take no thickness. They drop
  /// angleRange and then angleStart across __SWIG_0 to __SWIG_2.
  /// </summary>
  public virtual IWeldedSpecimen CreateWeldedPipeSpecimen(double length, double diam, ScanPath scanPath, double angleStart, double angleRange) {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_CreateWeldedPipeSpecimen__SWIG_0(swigCPtr, length, diam, (int)scanPath, angleStart, angleRange);
    IWeldedSpecimen ret = (cPtr == IntPtr.Zero) ? null : new IWeldedSpecimen(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IWeldedSpecimen CreateWeldedPipeSpecimen(double length, double diam, ScanPath scanPath, double angleStart) {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_CreateWeldedPipeSpecimen__SWIG_1(swigCPtr, length, diam, (int)scanPath, angleStart);
    IWeldedSpecimen ret = (cPtr == IntPtr.Zero) ? null : new IWeldedSpecimen(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IWeldedSpecimen CreateWeldedPipeSpecimen(double length, double diam, ScanPath scanPath) {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_CreateWeldedPipeSpecimen__SWIG_2(swigCPtr, length, diam, (int)scanPath);
    IWeldedSpecimen ret = (cPtr == IntPtr.Zero) ? null : new IWeldedSpecimen(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new IEquipmentFactory with ownership true; no wrapper is cached on this
  /// object.
  /// </summary>
  public virtual IEquipmentFactory GetEquipmentFactory() {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_GetEquipmentFactory(swigCPtr);
    IEquipmentFactory ret = (cPtr == IntPtr.Zero) ? null : new IEquipmentFactory(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IInspectionMethodFactory GetInspectionMethodFactory() {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_GetInspectionMethodFactory(swigCPtr);
    IInspectionMethodFactory ret = (cPtr == IntPtr.Zero) ? null : new IInspectionMethodFactory(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IInspectionMethodCollection GetInspectionMethodCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_GetInspectionMethodCollection(swigCPtr);
    IInspectionMethodCollection ret = (cPtr == IntPtr.Zero) ? null : new IInspectionMethodCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a fresh owning ITransformation2D per call, or null when the native side gives a zero
  /// pointer.
  /// </summary>
  public virtual ITransformation2D GetSpecimenPosition() {
    IntPtr cPtr = StorageSWIGPINVOKE.IScanPlan_GetSpecimenPosition(swigCPtr);
    ITransformation2D ret = (cPtr == IntPtr.Zero) ? null : new ITransformation2D(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
