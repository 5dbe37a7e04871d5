/*
 * Exposes the native storage library to .NET as one static class whose methods each forward a
 * single call to a matching native entry point in StorageSWIGPINVOKE. Managed proxy arguments are
 * turned into native handles with getCPtr. Returned pointers are wrapped in new proxies, and a
 * zero pointer becomes null. After every native call the method checks for an exception recorded
 * on the native side and throws it in the caller's thread. A typical write path is CreateSetup,
 * then CreateAcquisitionData with that setup, then SaveDataFile, while OpenSetupFile and
 * OpenDataFile read files back into proxies.
 */
namespace PritaTor.Storage.NET {
using System;

public class StorageSWIG {
  /// <summary>
  /// The native call returns an integer that is cast straight to the enum, and C# casts do no range
  /// checks: if the native side returns 7 and SpecimenType defines no member with value 7, the
  /// caller still gets (SpecimenType)7. Callers that switch on the result need a default branch.
  /// </summary>
  public static SpecimenType GetSpecimenType(ISpecimen arg) {
    SpecimenType ret = (SpecimenType)StorageSWIGPINVOKE.GetSpecimenType(ISpecimen.getCPtr(arg));
    // Native errors are not thrown across the native boundary; they are stored as pending, and
    // this check after the call is what turns them into a managed exception. Without it, a failed
    // call would quietly return whatever value the native side produced.
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static GeometryType GetGeometryType(IGeometry arg) {
    GeometryType ret = (GeometryType)StorageSWIGPINVOKE.GetGeometryType(IGeometry.getCPtr(arg));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SurfaceType GetSurfaceType(IMappingUV arg) {
    SurfaceType ret = (SurfaceType)StorageSWIGPINVOKE.GetSurfaceType(IMappingUV.getCPtr(arg));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ConfigurationType GetConfigType(IConfiguration config) {
    ConfigurationType ret = (ConfigurationType)StorageSWIGPINVOKE.GetConfigType(IConfiguration.getCPtr(config));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static InspectionMethodType GetInspecMethodType(IInspectionMethod inspecMethod) {
    InspectionMethodType ret = (InspectionMethodType)StorageSWIGPINVOKE.GetInspecMethodType(IInspectionMethod.getCPtr(inspecMethod));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static FormationType GetFormationType(IFormation formation) {
    FormationType ret = (FormationType)StorageSWIGPINVOKE.GetFormationType(IFormation.getCPtr(formation));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ProbeType GetProbeType(IProbe probe) {
    ProbeType ret = (ProbeType)StorageSWIGPINVOKE.GetProbeType(IProbe.getCPtr(probe));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TransducerType GetTransducerType(ITransducer transdu) {
    TransducerType ret = (TransducerType)StorageSWIGPINVOKE.GetTransducerType(ITransducer.getCPtr(transdu));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static WedgeType GetWedgeType(IWedge wedge) {
    WedgeType ret = (WedgeType)StorageSWIGPINVOKE.GetWedgeType(IWedge.getCPtr(wedge));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other type getters, this takes the handle of an existing proxy and only reads its
  /// kind; no new native object is created and no ownership changes.
  /// </summary>
  public static PulserReceiverPortType GetPulserReceiverPortType(IPulserReceiverPort port) {
    PulserReceiverPortType ret = (PulserReceiverPortType)StorageSWIGPINVOKE.GetPulserReceiverPortType(IPulserReceiverPort.getCPtr(port));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PatchPositionType GetPatchPositionType(IPatchPosition arg) {
    PatchPositionType ret = (PatchPositionType)StorageSWIGPINVOKE.GetPatchPositionType(IPatchPosition.getCPtr(arg));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The path string is passed as is; any conversion to the native encoding is left to the P/Invoke
  /// declaration. This overload differs from the next only by the custom section collection, and
  /// each overload calls its own numbered native entry point.
  /// </summary>
  public static void SaveSetupFile(string destinationFile, ISetup setup) {
    StorageSWIGPINVOKE.SaveSetupFile__SWIG_0(destinationFile, ISetup.getCPtr(setup));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The custom section collection would normally come from CreateCustomSectionCollection, which
  /// returns an owned proxy the caller fills before saving.
  /// </summary>
  public static void SaveSetupFile(string destinationFile, ISetup setup, ICustomSectionCollection customSections) {
    StorageSWIGPINVOKE.SaveSetupFile__SWIG_1(destinationFile, ISetup.getCPtr(setup), ICustomSectionCollection.getCPtr(customSections));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// SaveDataFile has six overloads built from two kinds of source, live acquisition data or an
  /// already opened data file, plus optional custom sections and an optional application stamp.
  /// Custom sections are accepted only with acquisition data; no overload pairs them with an
  /// IDataFile.
  /// </summary>
  public static void SaveDataFile(string destinationFile, IAcquisitionData acquisitionData) {
    StorageSWIGPINVOKE.SaveDataFile__SWIG_0(destinationFile, IAcquisitionData.getCPtr(acquisitionData));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SaveDataFile(string destinationFile, IAcquisitionData acquisitionData, ICustomSectionCollection customSections) {
    StorageSWIGPINVOKE.SaveDataFile__SWIG_1(destinationFile, IAcquisitionData.getCPtr(acquisitionData), ICustomSectionCollection.getCPtr(customSections));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes an IDataFile, such as one returned by OpenDataFile, to a new destination.
  /// </summary>
  public static void SaveDataFile(string destinationFile, IDataFile dataFile) {
    StorageSWIGPINVOKE.SaveDataFile__SWIG_2(destinationFile, IDataFile.getCPtr(dataFile));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native side gives back a zero pointer, so callers must check for null.
  /// The pending exception check runs after wrapping, so a recorded native error still raises an
  /// exception instead of the null or wrapped result being returned.
  /// </summary>
  public static ISetupFile OpenSetupFile(string sourceFile) {
    IntPtr cPtr = StorageSWIGPINVOKE.OpenSetupFile(sourceFile);
    // The true argument marks the new proxy as the owner of the native object, so releasing that
    // object becomes the proxy's job.
    ISetupFile ret = (cPtr == IntPtr.Zero) ? null : new ISetupFile(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IDataFile OpenDataFile(string sourceFile) {
    IntPtr cPtr = StorageSWIGPINVOKE.OpenDataFile(sourceFile);
    IDataFile ret = (cPtr == IntPtr.Zero) ? null : new IDataFile(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void SaveDataFile(string destinationFile, IAcquisitionData acquisitionData, IApplicationStamp appStamp) {
    StorageSWIGPINVOKE.SaveDataFile__SWIG_3(destinationFile, IAcquisitionData.getCPtr(acquisitionData), IApplicationStamp.getCPtr(appStamp));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SaveDataFile(string destinationFile, IAcquisitionData acquisitionData, ICustomSectionCollection customSections, IApplicationStamp appStamp) {
    StorageSWIGPINVOKE.SaveDataFile__SWIG_4(destinationFile, IAcquisitionData.getCPtr(acquisitionData), ICustomSectionCollection.getCPtr(customSections), IApplicationStamp.getCPtr(appStamp));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void SaveDataFile(string destinationFile, IDataFile dataFile, IApplicationStamp appStamp) {
    StorageSWIGPINVOKE.SaveDataFile__SWIG_5(destinationFile, IDataFile.getCPtr(dataFile), IApplicationStamp.getCPtr(appStamp));
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Starting point for new content: the returned setup is owned by its proxy and is the input that
  /// CreateAcquisitionData needs.
  /// </summary>
  public static ISetup CreateSetup() {
    IntPtr cPtr = StorageSWIGPINVOKE.CreateSetup();
    ISetup ret = (cPtr == IntPtr.Zero) ? null : new ISetup(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICustomSectionCollection CreateCustomSectionCollection() {
    IntPtr cPtr = StorageSWIGPINVOKE.CreateCustomSectionCollection();
    ICustomSectionCollection ret = (cPtr == IntPtr.Zero) ? null : new ICustomSectionCollection(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new acquisition data is created from the setup's native handle, so the setup proxy should
  /// stay alive for as long as the acquisition data is in use. The result is its own owned proxy,
  /// or null when the native side returns zero.
  /// </summary>
  public static IAcquisitionData CreateAcquisitionData(ISetup setup) {
    IntPtr cPtr = StorageSWIGPINVOKE.CreateAcquisitionData(ISetup.getCPtr(setup));
    IAcquisitionData ret = (cPtr == IntPtr.Zero) ? null : new IAcquisitionData(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native string unchanged; what kind of version it reports, as opposed to
  /// GetLibraryVersion, is decided natively.
  /// </summary>
  public static string GetVersion() {
    string ret = StorageSWIGPINVOKE.GetVersion();
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The boolean comes straight from the native call and is not interpreted here. A pending native
  /// error still takes precedence over it.
  /// </summary>
  public static bool EnableLogger() {
    bool ret = StorageSWIGPINVOKE.EnableLogger();
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The date and time are passed as a plain string with no parsing or validation on the managed
  /// side, so their format must match what the native library expects. The result can be given to
  /// the four-argument CreateApplicationStamp.
  /// </summary>
  public static IOriginalFileSource CreateOriginalFileSource(string fileName, string dateTime) {
    IntPtr cPtr = StorageSWIGPINVOKE.CreateOriginalFileSource(fileName, dateTime);
    IOriginalFileSource ret = (cPtr == IntPtr.Zero) ? null : new IOriginalFileSource(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two CreateApplicationStamp overloads differ only by the original file source, and each
  /// uses its own numbered native entry point. The returned stamp feeds the SaveDataFile overloads
  /// that take an IApplicationStamp.
  /// </summary>
  public static IApplicationStamp CreateApplicationStamp(string companyName, string appName, string appVersion, IOriginalFileSource originalFileSource) {
    IntPtr cPtr = StorageSWIGPINVOKE.CreateApplicationStamp__SWIG_0(companyName, appName, appVersion, IOriginalFileSource.getCPtr(originalFileSource));
    IApplicationStamp ret = (cPtr == IntPtr.Zero) ? null : new IApplicationStamp(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IApplicationStamp CreateApplicationStamp(string companyName, string appName, string appVersion) {
    IntPtr cPtr = StorageSWIGPINVOKE.CreateApplicationStamp__SWIG_1(companyName, appName, appVersion);
    IApplicationStamp ret = (cPtr == IntPtr.Zero) ? null : new IApplicationStamp(cPtr, true);
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetVersion: the native string is passed through after the pending exception
  /// check.
  /// </summary>
  public static string GetLibraryVersion() {
    string ret = StorageSWIGPINVOKE.GetLibraryVersion();
    if (StorageSWIGPINVOKE.SWIGPendingException.Pending) throw StorageSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
