/*
 * Wraps a native probe and gives access to its name, manufacturer, wedge and element offsets. As a
 * root wrapper, it holds a single handle. GetWedge is the only method here that picks its wrapper
 * class at run time, by asking native for the wedge type instead of wrapping in a fixed type.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IProbe : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IProbe(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IProbe obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IProbe() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IProbe(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetName() {
    // Marshal.PtrToStringUni copies the native UTF-16 text up to its null terminator into a new
    // string, and yields null for a zero pointer. The copy happens before the pending check.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IProbe_GetName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetName(string name) {
    StorageSWIGPINVOKE.IProbe_SetName(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool HasWedge() {
    bool ret = StorageSWIGPINVOKE.IProbe_HasWedge(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IWedge GetWedge() {
    // The pending error is checked before the null test, so a native failure that also returned
    // zero is reported as an exception, not as a null result.
    IntPtr cPtr = StorageSWIGPINVOKE.IProbe_GetWedge__SWIG_0(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    if (cPtr == IntPtr.Zero) return null;
    // The type query gets a HandleRef with no wrapper, because no .NET object exists yet for cPtr.
    // For example, a Conventional type yields an IWedgeConventional holding cPtr.
    switch ((WedgeType)StorageSWIGPINVOKE.GetWedgeType(new HandleRef(null, cPtr))) {
      case WedgeType.Conventional:
        // Every wedge wrapper here receives false, which tells it it does not own cPtr.
        // GetElementOffset, by contrast, passes true.
        return new IWedgeConventional(cPtr, false);
      case WedgeType.RectangularArray:
        return new IWedgeRectangularArray(cPtr, false);
      case WedgeType.DualRectangularArray:
        return new IWedgeDualRectangularArray(cPtr, false);
      case WedgeType.Immersion:
        return new IWedgeImmersion(cPtr, false);
      // Unknown throws InvalidCastException. Any other value not listed, including one outside the
      // enum, falls to default and returns null.
      case WedgeType.Unknown:
        throw new InvalidCastException("Bad cast of wedge type.");
      default:
        return null;
    }
  }

  public virtual void SetWedge(IWedge wedge) {
    StorageSWIGPINVOKE.IProbe_SetWedge(swigCPtr, IWedge.getCPtr(wedge));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IElementOffset GetElementOffset() {
    IntPtr cPtr = StorageSWIGPINVOKE.IProbe_GetElementOffset__SWIG_0(swigCPtr);
    // The owning wrapper is created before the pending check, so on error it is abandoned for its
    // finalizer.
    IElementOffset ret = (cPtr == IntPtr.Zero) ? null : new IElementOffset(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetOffset is the setter paired with GetElementOffset despite the different name. The reversed
  /// offset has its own separate get and set pair.
  /// </summary>
  public virtual void SetOffset(IElementOffset offset) {
    StorageSWIGPINVOKE.IProbe_SetOffset(swigCPtr, IElementOffset.getCPtr(offset));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IElementOffset GetReversedElementOffset() {
    IntPtr cPtr = StorageSWIGPINVOKE.IProbe_GetReversedElementOffset__SWIG_0(swigCPtr);
    IElementOffset ret = (cPtr == IntPtr.Zero) ? null : new IElementOffset(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetReversedElementOffset(IElementOffset reversedOffset) {
    StorageSWIGPINVOKE.IProbe_SetReversedElementOffset(swigCPtr, IElementOffset.getCPtr(reversedOffset));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetManufacturer() {
    // The manufacturer string is copied the same way as in GetName, so a zero native pointer gives
    // null.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IProbe_GetManufacturer(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetManufacturer(string manufacturer) {
    StorageSWIGPINVOKE.IProbe_SetManufacturer(swigCPtr, manufacturer);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
