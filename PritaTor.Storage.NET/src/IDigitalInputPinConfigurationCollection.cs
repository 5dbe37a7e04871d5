/*
 * A native collection of digital input pin configurations that can be addressed by index or by
 * PinSignal. Lookup by index, lookup by signal, and Add each return a new owning
 * IDigitalInputPinConfiguration wrapper, or null when native code returns a zero pointer. Removal
 * also works by index or by signal. PinSignal values cross to native code as ints, and each call
 * rethrows a native error recorded during it.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IDigitalInputPinConfigurationCollection : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag. Dispose clears it before deleting the native collection.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IDigitalInputPinConfigurationCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDigitalInputPinConfigurationCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDigitalInputPinConfigurationCollection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IDigitalInputPinConfigurationCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint GetCount() {
    // The unsigned count bounds the indexes used by GetPinConfiguration and RemoveByIndex only to
    // the extent native code enforces it; managed code checks nothing.
    uint ret = StorageSWIGPINVOKE.IDigitalInputPinConfigurationCollection_GetCount(swigCPtr);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitalInputPinConfiguration GetPinConfiguration(uint index) {
    // The index is passed unchecked, and a zero native pointer becomes null.
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitalInputPinConfigurationCollection_GetPinConfiguration(swigCPtr, index);
    IDigitalInputPinConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IDigitalInputPinConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitalInputPinConfiguration FindPinConfiguration(PinSignal signal) {
    // The search runs in native code using the signal's int value. A zero native pointer comes
    // back as null rather than as an exception.
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitalInputPinConfigurationCollection_FindPinConfiguration(swigCPtr, (int)signal);
    IDigitalInputPinConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IDigitalInputPinConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IDigitalInputPinConfiguration Add(PinSignal signal, uint action, string connectorName) {
    // Creates an entry from the signal, action and connector name. The signal is sent as its int
    // value, and the returned wrapper owns its native pointer.
    IntPtr cPtr = StorageSWIGPINVOKE.IDigitalInputPinConfigurationCollection_Add(swigCPtr, (int)signal, action, connectorName);
    IDigitalInputPinConfiguration ret = (cPtr == IntPtr.Zero) ? null : new IDigitalInputPinConfiguration(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void RemoveByIndex(uint index) {
    // Removal is positional, with no managed range check. Native errors are thrown after the call.
    StorageSWIGPINVOKE.IDigitalInputPinConfigurationCollection_RemoveByIndex(swigCPtr, index);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void RemoveBySignal(PinSignal signal) {
    // Removes by signal value rather than by position. Any error the native call records is thrown
    // on the next line.
    StorageSWIGPINVOKE.IDigitalInputPinConfigurationCollection_RemoveBySignal(swigCPtr, (int)signal);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
