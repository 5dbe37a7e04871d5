/*
 * Wraps a writable A-scan buffer as a subclass of the read-only buffer wrapper, holding two native
 * handles: its own pointer and an upcast pointer kept by the base class. Dispose releases the
 * derived pointer first and then calls base.Dispose to release the upcast one. The Write overloads
 * forward a raw data pointer with cell coordinates.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IAscanBuffer : IReadOnlyAscanBuffer {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always receives ownership of the upcast pointer, whatever cMemoryOwn says. cMemoryOwn
  /// governs only the derived pointer.
  /// </summary>
  internal IAscanBuffer(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.IAscanBuffer_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAscanBuffer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAscanBuffer() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_IAscanBuffer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Only a pointer is passed, with no length, so the amount of memory read is decided on the
  /// native side.
  /// </summary>
  public virtual void Write(uint scanCell, uint indexCell, IntPtr data) {
    StorageSWIGPINVOKE.IAscanBuffer_Write__SWIG_0(swigCPtr, scanCell, indexCell, data);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload also forwards the synced and saturated flags with the sample data.
  /// </summary>
  public virtual void Write(uint scanCell, uint indexCell, IntPtr data, bool synced, bool saturated) {
    StorageSWIGPINVOKE.IAscanBuffer_Write__SWIG_1(swigCPtr, scanCell, indexCell, data, synced, saturated);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
