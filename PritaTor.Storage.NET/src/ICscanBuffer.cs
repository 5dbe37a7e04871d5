/*
 * Wraps a native writable C-scan buffer on top of IReadOnlyCscanBuffer. Each of the three Write
 * overloads forwards one cell, addressed by scan and index cell, to its own native entry point.
 * The short form sends position and amplitude. The middle form adds synced, saturated and detected
 * flags. The long form replaces position with a crossing time and an amplitude time.
 */
namespace PritaTor.Storage.NET {
  using System;

public class ICscanBuffer : IReadOnlyCscanBuffer {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  
  /// <summary>
  /// The base gets the upcast pointer with ownership true; only this level honours cMemoryOwn.
  /// </summary>
  internal ICscanBuffer(IntPtr cPtr, bool cMemoryOwn) : base(StorageSWIGPINVOKE.ICscanBuffer_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ICscanBuffer obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICscanBuffer() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          // The flag is cleared before the delete so a repeat call cannot delete twice;
          // base.Dispose then releases the read-only level's handle.
          swigCMemOwnDerived = false;
          StorageSWIGPINVOKE.delete_ICscanBuffer(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void Write(uint scanCell, uint indexCell, float position, int amplitude) {
    StorageSWIGPINVOKE.ICscanBuffer_Write__SWIG_0(swigCPtr, scanCell, indexCell, position, amplitude);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Write(uint scanCell, uint indexCell, float position, int amplitude, bool synced, bool saturated, bool detected) {
    StorageSWIGPINVOKE.ICscanBuffer_Write__SWIG_1(swigCPtr, scanCell, indexCell, position, amplitude, synced, saturated, detected);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Write(uint scanCell, uint indexCell, float crossingTime, float amplitudeTime, int amplitude, bool synced, bool saturated, bool detected) {
    StorageSWIGPINVOKE.ICscanBuffer_Write__SWIG_2(swigCPtr, scanCell, indexCell, crossingTime, amplitudeTime, amplitude, synced, saturated, detected);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
