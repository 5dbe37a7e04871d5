/*
 * Reads and changes the amplitude settings of a native object: A-scan sample size, rectification
 * and scaling. Getters cast the native int straight to the matching enum. Setters pass the enum's
 * int value. Changing sample size or rectification returns an adjusted-parameter collection that
 * the caller owns and should dispose. Changing scaling returns nothing. After each call, a pending
 * native exception is rethrown.
 */
namespace PritaTor.Storage.NET {

using System;
using System.Runtime.InteropServices;

public class IAmplitudeSettings : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IAmplitudeSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAmplitudeSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAmplitudeSettings() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          StorageSWIGPINVOKE.delete_IAmplitudeSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The values are explicit and equal the bit count, so the native side receives the number
  /// itself. For example, TwelveBits is sent as 12, not as its position 1.
  /// </summary>
  public enum AscanDataSize {
    EightBits = 8,
    TwelveBits = 12,
    SixteenBits = 16
  } ;

  /// <summary>
  /// The values are implicit, so None is 0 and Full is 3. Reordering the members would change what
  /// is sent to and read from native code.
  /// </summary>
  public enum RectificationType {
    None,
    Positive,
    Negative,
    Full
  } ;

  public enum ScalingType {
    Linear,
    Logarithmic
  } ;

  public virtual IAmplitudeSettings.AscanDataSize GetAscanDataSize() {
    IAmplitudeSettings.AscanDataSize ret = (IAmplitudeSettings.AscanDataSize)StorageSWIGPINVOKE.IAmplitudeSettings_GetAscanDataSize(swigCPtr);    
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The collection returned here is wrapped with ownership, so disposing it deletes its native
  /// object. A zero pointer gives null.
  /// </summary>
  public virtual IAdjustedParameterCollection SetAscanDataSize(IAmplitudeSettings.AscanDataSize ascanDataSize) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAmplitudeSettings_SetAscanDataSize(swigCPtr, (int)ascanDataSize);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAmplitudeSettings.RectificationType GetAscanRectification() {
    IAmplitudeSettings.RectificationType ret = (IAmplitudeSettings.RectificationType)StorageSWIGPINVOKE.IAmplitudeSettings_GetAscanRectification(swigCPtr);    
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAdjustedParameterCollection SetAscanRectification(IAmplitudeSettings.RectificationType rectification) {
    IntPtr cPtr = StorageSWIGPINVOKE.IAmplitudeSettings_SetAscanRectification(swigCPtr, (int)rectification);
    IAdjustedParameterCollection ret = (cPtr == IntPtr.Zero) ? null : new IAdjustedParameterCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IAmplitudeSettings.ScalingType GetScalingType() {
    IAmplitudeSettings.ScalingType ret = (IAmplitudeSettings.ScalingType)StorageSWIGPINVOKE.IAmplitudeSettings_GetScalingType(swigCPtr);    
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other two setters, this one gives back no adjusted-parameter collection.
  /// </summary>
  public virtual void SetScalingType(IAmplitudeSettings.ScalingType scalingType) {
    StorageSWIGPINVOKE.IAmplitudeSettings_SetScalingType(swigCPtr, (int)scalingType);    
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
