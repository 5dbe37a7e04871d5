/*
 * Wraps a native descriptor of one C-scan buffer as a root class with a single handle and
 * ownership flag. Its getters return the buffer's key, an extended key, four data axes (scan,
 * index, amplitude and amplitude sampling) and whether the buffer is merged. Every object getter
 * turns a zero native pointer into null and otherwise returns a new owning wrapper. The
 * pending-exception check runs after that wrapper is built.
 */
namespace PritaTor.Storage.NET {
  using System;

public class ICscanBufferDescriptor : IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose calls delete_ICscanBufferDescriptor; it is cleared before that call so
  /// the delete runs at most once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal ICscanBufferDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ICscanBufferDescriptor obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICscanBufferDescriptor() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_ICscanBufferDescriptor(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual ICscanBufferKey GetKey() {
    IntPtr cPtr = StorageSWIGPINVOKE.ICscanBufferDescriptor_GetKey(swigCPtr);
    // Each call returns a fresh ICscanBufferKey wrapper that owns its native reference, or null
    // when the native pointer is zero.
    ICscanBufferKey ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferKey(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDataAxis GetScanAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.ICscanBufferDescriptor_GetScanAxis(swigCPtr);
    // Each axis getter returns its own IDataAxis wrapper. Calling the same getter twice gives two
    // wrappers, each releasing its native reference on Dispose.
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDataAxis GetIndexAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.ICscanBufferDescriptor_GetIndexAxis(swigCPtr);
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDataAxis GetAmplitudeAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.ICscanBufferDescriptor_GetAmplitudeAxis(swigCPtr);
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDataAxis GetAmplitudeSamplingAxis() {
    IntPtr cPtr = StorageSWIGPINVOKE.ICscanBufferDescriptor_GetAmplitudeSamplingAxis(swigCPtr);
    IDataAxis ret = (cPtr == IntPtr.Zero) ? null : new IDataAxis(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsBufferMerged() {
    // The merged flag comes straight from the native descriptor; only the pending-exception check
    // is added here.
    bool ret = StorageSWIGPINVOKE.ICscanBufferDescriptor_IsBufferMerged(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICscanBufferKeyEx GetKeyEx() {
    IntPtr cPtr = StorageSWIGPINVOKE.ICscanBufferDescriptor_GetKeyEx(swigCPtr);
    // Always constructs an ICscanBufferKeyEx itself, never one of the derived beam key classes. A
    // type test on the result against those classes therefore fails, even though they share this
    // base.
    ICscanBufferKeyEx ret = (cPtr == IntPtr.Zero) ? null : new ICscanBufferKeyEx(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
