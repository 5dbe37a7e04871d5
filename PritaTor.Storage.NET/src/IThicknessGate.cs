/*
 * Wraps a native thickness gate with a name, an event type and an amplitude type. The two types
 * cross the native boundary as ints and are cast to and from the EventType and AmplitudeType
 * enums, and the name is read back as a UTF-16 string. Every call rethrows a pending native
 * exception before returning.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IThicknessGate : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IThicknessGate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IThicknessGate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IThicknessGate() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IThicknessGate(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string GetGateName() {
    // Marshal.PtrToStringUni copies the null-terminated UTF-16 text into a new .NET string and
    // yields null when the native pointer is zero.
    string ret = Marshal.PtrToStringUni(StorageSWIGPINVOKE.IThicknessGate_GetGateName(swigCPtr));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetGateName(string name) {
    StorageSWIGPINVOKE.IThicknessGate_SetGateName(swigCPtr, name);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int is cast without validation, so an unknown native value comes back as an unnamed
  /// EventType; GetAmplitudeType behaves the same.
  /// </summary>
  public virtual EventType GetEventType() {
    int ret = StorageSWIGPINVOKE.IThicknessGate_GetEventType(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (EventType)ret;
  }

  public virtual void SetEventType(EventType eventype) {
    // The enum is passed as its underlying int, so the native side receives the numeric value of
    // eventype.
    StorageSWIGPINVOKE.IThicknessGate_SetEventType(swigCPtr, (int)eventype);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual AmplitudeType GetAmplitudeType() {
    int ret = StorageSWIGPINVOKE.IThicknessGate_GetAmplitudeType(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (AmplitudeType)ret;
  }

  public virtual void SetAmplitudeType(AmplitudeType amplitudeType) {
    StorageSWIGPINVOKE.IThicknessGate_SetAmplitudeType(swigCPtr, (int)amplitudeType);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
