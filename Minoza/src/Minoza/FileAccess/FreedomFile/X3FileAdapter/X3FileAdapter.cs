/*
 * Reads and writes X3 files in three forms chosen by extension: .oset setup files, .odat data
 * files and .odat_temp temporary data files. It keeps one setup section, one data section and one
 * preview section in a collection. Open fills the setup section from a setup read, or opens a data
 * file through RawCycleDataFileHelper, which attaches the file to the data section. An existing
 * .odat can be opened only once the setup section's business and model setups are set, for example
 * by ReadSetupSection. Saving a setup writes it straight out. Saving data closes the current data
 * file, copies it to a new path and writes the setup and preview into the copy. Preview fills only
 * the preview section.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Minoza.FileAccess.FileAccessInterface;
using Minoza.FileAccess.FreedomFile.ExtensibleFileDataSupport;
using Minoza.FileAccess.FreedomFile.FreedomFileInterface;
using Minoza.BusinessCore.Setup;
using Minoza.DataComponent;
using Minoza.Foundation.ExtensibleFile;
using Minoza.Model.File;

namespace Minoza.FileAccess.FreedomFile.X3FileAdapter
{
    /// <summary>
    /// The Freedom File Adapter for MXU native format (.odat extension)
    /// </summary>
    public class X3FileAdapter : IFreedomFile
    {
        /// <summary>
        /// The setup, data and preview sections created in InitializeSection, exposed through
        /// FreedomSections and Sections.
        /// </summary>
        private readonly X3FileSectionCollection _x3FileSectionCollection;
        private readonly List<string> _compatibleExtension;
        /// <summary>
        /// Optional. When it is null, HardDiskIsTooFull returns false, so temporary data files are
        /// opened without any free-space check.
        /// </summary>
        private IHardDiskSpace _hardDiskSpace;
        private readonly RawCycleDataFileHelper _rawCycleDataFileHelper;

        public X3FileAdapter(IHardDiskSpace hardDiskSpace = null)
        {
            _hardDiskSpace = hardDiskSpace;
            _x3FileSectionCollection = new X3FileSectionCollection();
            // The helper must exist before InitializeSection, which reads its CurrentFile to build
            // the data section. That file is still null here, so the data section starts with no
            // file.
            _rawCycleDataFileHelper = new RawCycleDataFileHelper();

            // Initialize available supported sections (Including setupSection and dataSection should be initialize first!)
            InitializeSection();

            // Initialize a collection with supported extensions values
            _compatibleExtension = new List<string>();
            InitializeCompatibleExtensionsList();
        }

        public bool CanSave
        {
            get
            {
                return true;
            }
        }

        public IFreedomFileSectionCollection FreedomSections
        {
            get { return _x3FileSectionCollection; }
        }

        public void Close()
        {
        }

        /// <summary>
        /// Dispose current X3FileAdapter.
        /// </summary>
        public void Dispose()
        {
            // Disposing the helper disposes the data file it holds, if any. The sections
            // themselves are not disposed here.
            _rawCycleDataFileHelper.Dispose();
        }

        public IFileSectionCollection Sections
        {
            get { return FreedomSections; }
        }

        /// <summary>
        /// Read preview section from the file given. Preview section would be saved in the X3FileAdapter by a X3PreviewSection.
        /// See X3PreviewSection.
        /// </summary>
        public void Preview(string path)
        {
            if (!IsFileSupported(path))
            {
                throw new ArgumentException("This file extension is not supported for open.");
            }

            var x3PreviewSection = _x3FileSectionCollection.FindPreviewSection() as X3PreviewSection;

            // Only the preview section is changed. Setup, data and any open data file stay as they
            // are.
            OpenPreviewSection(x3PreviewSection, path);
        }

        /// <summary>
        /// Open a file using a file ending with .odat_temp or .oset.
        /// </summary>
        public void Open(string path)
        {
            if (!IsFileSupported(path))
            {
                throw new ArgumentException("This file extension is not supported for open.");
            }

            var dataSection = (X3DataSection)_x3FileSectionCollection.FindDataSection();

            // Both IsFileSupported and this switch compare extensions case-sensitively, so a path
            // ending in .ODAT is rejected before it gets here. The default branch is reached only
            // if the compatible list and these cases diverge.
            switch (Path.GetExtension(path))
            {
                case ".oset":
                    ReadSetupSection(path);
                    break;
                // A temporary file is opened if it exists and created if it does not. A plain
                // .odat is only opened, and it needs the setup to have been read first.
                case ".odat_temp":
                    CreateOrOpenTemporaryDataFile(dataSection, path);
                    break;
                case ".odat":
                    OpenExistingDataFile(dataSection, path);
                    break;
                default:
                    throw new NotSupportedException($"Current extension type {Path.GetExtension(path)} is not supported.");
            }
        }

        /// <summary>
        /// Read setup of an x3 file (odat or oset). This method will read all setup file section included into the given file.
        /// </summary>
        /// <param name="path"></param>
        public void ReadSetupSection(string path)
        {
            var extension = Path.GetExtension(path);
            // Only the two formats that carry a setup are accepted, so an .odat_temp path throws
            // here.
            if(extension != ".odat" && extension != ".oset")
            {
                throw new System.Exception("The extension provided is not supported.");
            }

            OpenCompleteSetupSection(path);    
        }

        /// <summary>
        /// Save all x3 file sections in the selected path.
        /// </summary>
        public void Save(string path)
        {
            if (!IsFileSupported(path))
            {
                throw new ArgumentException("This file extension is not supported for save.");
            }

            var x3SetupSection = (X3SetupSection)_x3FileSectionCollection.FindSetupSection();
            var dataSection = (X3DataSection)_x3FileSectionCollection.FindDataSection();

            var extension = Path.GetExtension(path);
            // Both .odat and .odat_temp destinations go through the copy path, and neither
            // destination may already exist.
            switch (extension)
            {
                case ".oset":
                    SaveX3Setup(x3SetupSection, path);
                    break;
                case ".odat":
                case ".odat_temp":
                    SaveDataFile(dataSection, x3SetupSection, path);
                    break;
                default:
                    throw new NotSupportedException($"Current extension type {Path.GetExtension(path)} is not supported.");
            }
        }

        private void InitializeSection()
        {
            // Each section is created once here and never replaced, so later opens and saves
            // always work on these same instances.
            _x3FileSectionCollection.FileSectionList.Add(new X3SetupSection());
            _x3FileSectionCollection.FileSectionList.Add(new X3DataSection(_rawCycleDataFileHelper.CurrentFile));
            _x3FileSectionCollection.FileSectionList.Add(new X3PreviewSection());
        }

        private void InitializeCompatibleExtensionsList()
        {
            _compatibleExtension.Add(".odat_temp");
            _compatibleExtension.Add(".oset");
            _compatibleExtension.Add(".odat");
        }

        /// <summary>
        /// Path.GetExtension keeps the leading dot and everything after the last dot, so a path
        /// ending in .odat_temp yields ".odat_temp" and matches.
        /// </summary>
        private bool IsFileSupported(string path)
        {
            return _compatibleExtension.Contains(Path.GetExtension(path));
        }

        private static void OpenPreviewSection(X3PreviewSection previewSection, string path)
        {
            var file = new File();

            using(FreedomFileAccess.DiagnosticInstance.Scope("Open-Read and Close the following file by FreedomFileAccess : " + path, nameof(OpenPreviewSection)))
            {
                // If the file has no preview, the full setup is read and the preview is built from
                // its business and model parts. If either part is missing, an InvalidSetup error
                // is logged and notified, and the preview section is left unchanged.
                var setup = file.ReadPreview(path);
                if (setup == null)
                {
                    var setupFromFile = file.ReadSetup(path);
                    if(setupFromFile.Business == null || setupFromFile.Model == null)
                    {
                        var openResult = FileAccessHelper.GetEmptyOpenResults();
                        openResult.OpenError.Add(FileErrorType.InvalidSetup);
                        FileAccessHelper.LogAndInvokeInvalidSetupNotification(openResult, true);

                        return;
                    }

                    previewSection.SetFilePreviewInformation(setupFromFile.Business, setupFromFile.Model);
                    return;
                }

                previewSection.SetFilePreviewInformation(setup);
            }
        }

        /// <summary>
        /// Read setup file (.oset) or the setup section included inside a native minoza file (.odat)
        /// </summary>
        /// <param name="path"></param>
        private void OpenCompleteSetupSection(string path)
        {
            var setupSection = (X3SetupSection)_x3FileSectionCollection.FindSetupSection();
            // A read-only setup section may not be overwritten, so the file is not even read in
            // that case.
            if (setupSection.IsReadOnly)
            {
                throw new ReadOnlyException("Can't modify a ReadOnly section. Open setup is not possible at the moment.");
            }

            var file = new File();
            File.Setup setup;

            using (FreedomFileAccess.DiagnosticInstance.Scope("Open-Read and Close the following file by FreedomFileAccess : " + path, nameof(OpenCompleteSetupSection)))
            {
                // The file is read inside the diagnostic scope. The section is updated only after
                // the read returns, so a failing read leaves the previous setup in place.
                setup = file.ReadSetup(path);
            }

            // Both parts are replaced together, and ValidateAllSectionsHaveBeenRead later requires
            // both to be non-null before an .odat can be opened.
            setupSection.BusinessSetup = setup.Business;
            setupSection.ModelSetup = setup.Model;
        }

        private static void SaveX3Setup(X3SetupSection x3SetupSection, string path, File file = null)
        {
            x3SetupSection.ThrowIfNull();

            var currentFile = file ?? new File();
            var setup = new File.Setup(x3SetupSection.BusinessSetup, x3SetupSection.ModelSetup, false);

            using (FreedomFileAccess.DiagnosticInstance.Scope("Save X3Setup in the following file by FreedomFileAccess : " + path, nameof(SaveX3Setup)))
            {
                currentFile.SaveSetup(path, setup);
            }
        }

        private void SaveDataFilePreconditions(X3DataSection x3DataSection, X3SetupSection x3SetupSection, out File.Setup setup)
        {
            x3DataSection.ThrowIfNull(nameof(x3DataSection));
            x3SetupSection.ThrowIfNull(nameof(x3SetupSection));

            setup = new File.Setup(x3SetupSection.BusinessSetup, x3SetupSection.ModelSetup, false);

            // The current data file is closed here, so the source is no longer open when
            // SaveDataFile copies it.
            CloseDataFile();
        }

        private void SaveDataFile(X3DataSection x3DataSection, X3SetupSection x3SetupSection, string saveDestinationFullPath)
        {
            // The path is captured before closing because CloseFile sets the helper's file to
            // null. Without an open data file there is nothing to save.
            _rawCycleDataFileHelper.CurrentFile.ThrowIfNull("No data file is open to save.");
            var sourceFileFullPath = _rawCycleDataFileHelper.CurrentFile.Path;
            SaveDataFilePreconditions(x3DataSection, x3SetupSection, out File.Setup setup);

            using (FreedomFileAccess.DiagnosticInstance.Scope("Save the data sections into the following file by FreedomFileAccess : " + saveDestinationFullPath, nameof(SaveDataFile)))
            {
                var currentFile = new File();

                // This check runs after the source has already been closed, so when it throws, no
                // data file is left open.
                if (System.IO.File.Exists(saveDestinationFullPath))
                {
                    throw new NotSupportedException("It is not allowed to overwrite a data file.");
                }

                // The raw data is copied as it is, then setup and preview are written into the
                // copy only, and the source file is not changed by this step.
                System.IO.File.Copy(sourceFileFullPath, saveDestinationFullPath);
                SaveSetupIntoDataFile(saveDestinationFullPath, currentFile, setup);
            }
        }

        private static void SaveSetupIntoDataFile(string saveDestinationFullPath, File file, File.Setup setup)
        {
            using (FreedomFileAccess.DiagnosticInstance.Scope("Save the setup sections into the following file by FreedomFileAccess : " + saveDestinationFullPath, nameof(SaveSetupIntoDataFile)))
            {
                // If the copy already has a setup section, it is overwritten together with the
                // preview. Otherwise new setup and preview sections are added.
                if (file.FileContainSetupSection(saveDestinationFullPath))
                {
                    file.OverWriteSetupAndPreviewSections(saveDestinationFullPath, setup);
                    return;
                }

                file.SaveSetupAndPreviewIntoDataFile(saveDestinationFullPath, setup);
            }
        }

        private void OpenExistingDataFile(X3DataSection x3DataSection, string fullPath)
        {
            // The setup check runs first, so a missing setup throws while the current data file is
            // still open.
            ValidateAllSectionsHaveBeenRead(x3DataSection);
            CloseDataFile();
            // No memory capacity is given, so the helper's default of -1 is passed on to
            // ExtensibleFile.Open.
            _rawCycleDataFileHelper.OpenFile(fullPath, FileMode.Open, x3DataSection);
        }


        private void ValidateAllSectionsHaveBeenRead(X3DataSection x3DataSection)
        {
            var setupSection = (X3SetupSection)_x3FileSectionCollection.FindSetupSection();
            setupSection.BusinessSetup.ThrowIfNull("use ReadSetup method before trying to open data file and return if you have an invalid setup.");
            setupSection.ModelSetup.ThrowIfNull("use ReadSetup method before trying to open data file and return if you have an invalid setup.");
            x3DataSection.ThrowIfNull();
        }

        private void CreateOrOpenTemporaryDataFile(X3DataSection x3DataSection, string fullPath)
        {
            x3DataSection.ThrowIfNull();

            // The current file is closed before the disk check. When the disk is too full, the
            // method returns without error and with no data file open.
            CloseDataFile();

            if (HardDiskIsTooFull())
            {
                // Stop thread as soon as possible
                return;
            }

            // An existing temporary file is reopened rather than recreated, so its contents are
            // kept.
            if (System.IO.File.Exists(fullPath))
            {
                _rawCycleDataFileHelper.OpenFile(fullPath, FileMode.Open, x3DataSection);
                return;
            }

            _rawCycleDataFileHelper.OpenFile(fullPath, FileMode.Create, x3DataSection);
        }

        private bool HardDiskIsTooFull()
        {
            if (_hardDiskSpace == null)
            {
                return false;
            }

            return _hardDiskSpace.HasReachedCriticalSpaceValue();
        }

        /// <summary>
        /// Close X3DataSection from this X3FileAdapter.
        /// </summary>
        private void CloseDataFile()
        {
            // Only an opened file is closed. A failure is logged and rethrown as an IOException
            // whose message carries the file path and the original error text.
            if (_rawCycleDataFileHelper.IsCurrentFileOpened)
            {
                try
                {
                    _rawCycleDataFileHelper.CloseFile();
                }
                catch(Exception e)
                {
                    var errorMessage = $"The following operation failed : trying to close the following extensible file {_rawCycleDataFileHelper.CurrentFilePath}. The error is : {e.Message}";

                    FreedomFileAccess.DiagnosticInstance.Logger.LogError(errorMessage, nameof(CloseDataFile));

                    throw new IOException(errorMessage);
                }
            }
        }
    }
}
