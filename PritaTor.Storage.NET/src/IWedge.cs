/*
 * Wraps a native wedge object that IWedgeBlock builds on; apart from creation and disposal, it has
 * no members of its own.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IWedge : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IWedge(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IWedge obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IWedge() {
    Dispose();
  }

  /// <summary>
  /// Virtual so IWedgeBlock can release its own pointer first and then call this one.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IWedge(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native wedge owned by this wrapper; if creation left an exception pending, it is
  /// thrown after the wrapper exists, so the finalizer deletes the native object.
  /// </summary>
  public IWedge() : this(StorageSWIGPINVOKE.new_IWedge(), true) {
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
