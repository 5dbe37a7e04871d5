/*
 * Wraps a native indication record: the beam set and beam it refers to, comments, reference,
 * category, verdict, score and grouping number, plus its positions, readings and custom fields.
 * Scalar and string values are read and written straight through the native handle, and a pending
 * native error is thrown after each call. Child objects come back as new wrappers. Most of them
 * own their native objects and free them on Dispose, but the data position is wrapped without
 * ownership and its concrete type is chosen at run time from the native position type.
 */
using System;
using System.Runtime.InteropServices;

namespace PritaTor.Storage.NET {

public class IIndication : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  /// <summary>
  /// A wrapper built with cMemoryOwn false only borrows the pointer, so disposing it leaves the
  /// native object alive.
  /// </summary>
  internal IIndication(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IIndication obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer covers wrappers that were never disposed explicitly, and still frees any owned
  /// native object when the garbage collector reclaims them.
  /// </summary>
  ~IIndication() {
    Dispose();
  }

  /// <summary>
  /// lock(this) serializes Dispose, so two threads calling it at once cannot both reach the native
  /// delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IIndication(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public virtual string GetBeamSetName() {
    // Marshal.PtrToStringUni copies the null-terminated UTF-16 text at the returned pointer into a
    // managed string, and yields null if the pointer is zero.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IIndication_GetBeamSetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetBeamId() {
    int ret = StorageSWIGPINVOKE.IIndication_GetBeamId(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetComments() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IIndication_GetComments(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetComments(string comments) {
    // The setter has no return value, so any native failure reaches the caller only through the
    // pending-exception check.
    StorageSWIGPINVOKE.IIndication_SetComments(swigCPtr, comments);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IVolumePosition GetReferencePosition() {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IIndication_GetReferencePosition__SWIG_0(swigCPtr);
    // The returned position owns its native object, so callers that keep it should dispose it when
    // done.
    IVolumePosition ret = (cPtr == global::System.IntPtr.Zero) ? null : new IVolumePosition(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IVolumePosition GetMeasurementPosition() {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IIndication_GetMeasurementPosition__SWIG_0(swigCPtr);
    IVolumePosition ret = (cPtr == global::System.IntPtr.Zero) ? null : new IVolumePosition(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other getters, this one checks for a pending error before building any wrapper, and
  /// a zero pointer returns null.
  /// </summary>
  public virtual IPatchPosition GetDataPosition() {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IIndication_GetDataPosition__SWIG_0(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if (cPtr == global::System.IntPtr.Zero)
      return null;
    // The native type tag picks the wrapper: a tag of PatchPositionType.volumePosition yields an
    // IVolumePosition, and any other tag yields a plain IPatchPosition. Both are created with
    // cMemoryOwn false, so disposing them never deletes the native position.
    switch ((PatchPositionType)StorageSWIGPINVOKE.GetPatchPositionType(new HandleRef(null, cPtr))) {
      case PatchPositionType.volumePosition:
        return new IVolumePosition(cPtr, false);
      default:
        return new IPatchPosition(cPtr, false);
    }
  }

  public virtual IReadingCollection GetReadingCollection() {
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IIndication_GetReadingCollection__SWIG_0(swigCPtr);
    IReadingCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new IReadingCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetGroupingNumber() {
    // The grouping number is unsigned, so it ranges from 0 to 4294967295, and a negative int needs
    // an explicit cast that wraps around; for example, unchecked((uint)-1) becomes 4294967295.
    uint ret = StorageSWIGPINVOKE.IIndication_GetGroupingNumber(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetGroupingNumber(uint groupingNumber) {
    StorageSWIGPINVOKE.IIndication_SetGroupingNumber(swigCPtr, groupingNumber);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetScore() {
    double ret = StorageSWIGPINVOKE.IIndication_GetScore(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetScore(double score) {
    StorageSWIGPINVOKE.IIndication_SetScore(swigCPtr, score);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ICustomFieldCollection GetCustomFields() {
    // The returned collection wrapper owns its native object, so disposing it calls the native
    // delete on the collection object this call returned.
    global::System.IntPtr cPtr = StorageSWIGPINVOKE.IIndication_GetCustomFields__SWIG_0(swigCPtr);
    ICustomFieldCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new ICustomFieldCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetReference() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IIndication_GetReference(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetReference(string reference) {
    StorageSWIGPINVOKE.IIndication_SetReference(swigCPtr, reference);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetCategory() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IIndication_GetCategory(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetCategory(string category) {
    StorageSWIGPINVOKE.IIndication_SetCategory(swigCPtr, category);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Verdict GetVerdict() {
    // The native integer is cast without a range check, so an unlisted value comes back as a
    // Verdict holding that raw number.
    Verdict ret = (Verdict)StorageSWIGPINVOKE.IIndication_GetVerdict(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetVerdict(Verdict verdict) {
    StorageSWIGPINVOKE.IIndication_SetVerdict(swigCPtr, (int)verdict);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetName() {
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IIndication_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetIndex() {
    uint ret = StorageSWIGPINVOKE.IIndication_GetIndex(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetReferenceNumber() {
    uint ret = StorageSWIGPINVOKE.IIndication_GetReferenceNumber(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetReferenceNumber(uint referenceNumber) {
    StorageSWIGPINVOKE.IIndication_SetReferenceNumber(swigCPtr, referenceNumber);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
