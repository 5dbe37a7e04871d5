/*
 * Wraps native TCG settings: the point collection, the TCG type and an enabled flag. The type
 * crosses the native boundary as an int, cast to and from the nested Type enum. Each call rethrows
 * any exception the native side left pending. Returned collections are new wrappers that own their
 * pointers.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class ITcg : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ITcg(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITcg obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITcg() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ITcg(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual ITcgPointCollection GetTcgPointCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.ITcg_GetTcgPointCollection(swigCPtr);
    ITcgPointCollection ret = (cPtr == IntPtr.Zero) ? null : new ITcgPointCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// None is -1, so the native side uses a negative value for no type, while Digital and Hybrid are
  /// 0 and 1.
  /// </summary>
  public enum Type {
    None = -1,
    Digital = 0,
    Hybrid = 1
  }

  /// <summary>
  /// Changing the type returns an IAdjustedParameterCollection, or null when the native call
  /// returns a zero pointer.
  /// </summary>
  public virtual IAdjustedParameterCollection SetTcgType(ITcg.Type tcgType) {
    IntPtr cPtr = StorageSWIGPINVOKE.ITcg_SetTcgType(swigCPtr, (int)tcgType);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ITcg.Type GetTcgType() {
    // A C# enum cast does not validate, so an int other than -1, 0 or 1 comes back as an unnamed
    // Type value rather than an error.
    int result = StorageSWIGPINVOKE.ITcg_GetTcgType(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (ITcg.Type)result;
  }

  public virtual void Enable(bool doEnable) {
    StorageSWIGPINVOKE.ITcg_Enable(swigCPtr, doEnable);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsEnabled() {
    bool ret = StorageSWIGPINVOKE.ITcg_IsEnabled(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
