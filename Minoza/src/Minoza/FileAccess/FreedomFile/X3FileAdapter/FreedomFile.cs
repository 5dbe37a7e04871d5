namespace Minoza.FileAccess.FreedomFile.X3FileAdapter
{
    using Minoza.DataComponent;
    using Minoza.FileAccess.DeveloperSettings;
    using Minoza.FileAccess.FileAccessInterface;
    using Minoza.FileAccess.X3File;
    using Minoza.Model.File;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using File = Minoza.FileAccess.X3File.File;

    /// <summary>
    /// Public file class that adapt X3FILE implementation to file interface.
    /// </summary>
    public class FreedomFile : IFile, IDisposable
    {
        /// <summary>
        /// Compared case-sensitively against Path.GetExtension, which returns only the last
        /// extension, so "x.ODAT" and "x.odat.bak" are both rejected.
        /// </summary>
        private static readonly List<string> CompatibleExtension = new List<string>() { ".odat_temp", ".oset", ".odat" };

        private readonly IHardDiskSpaceChecker _hardDiskSpace;

        /// <summary>
        /// Null until the first open, and read as false then. It becomes true only in
        /// OpenExistingTemporaryFile, and every later Open resets it to false.
        /// </summary>
        private bool? _isUsingEditableCopy;

        private InternalX3File _x3File;

        /// <summary>
        /// Gets the internal section allocator from X3File which is associated with this allocator. Used to remove a section at save.
        /// </summary>
        internal ISectionAllocator InternalDataSectionAllocator => this.CurrentFile?.SectionAllocator;

        internal InternalX3File CurrentFile => _x3File;

        /// <summary>
        /// Determines if current file has been opened.
        /// </summary>
        private bool IsCurrentFileOpened => _x3File?.IsOpen ?? false;

        /// <summary>
        /// Empty when no file is held, which is why SaveDataFile captures it before closing.
        /// </summary>
        private string CurrentFilePath => _x3File?.Name ?? string.Empty;

        /// <summary>
        /// Creates an instance of <see cref="FreedomFile"/>.
        /// </summary>
        /// <param name="hardDiskSpace"> Checks if hard drive has sufficient memory space. Could be null if caller don't need it.</param>
        public FreedomFile(IHardDiskSpaceChecker hardDiskSpace = null)
        {
            // A null checker disables the free-space test, so temporary data files are then always
            // created or opened.
            _hardDiskSpace = hardDiskSpace;
            _isUsingEditableCopy = null;
        }

        #region IFile Members

        /// <summary>
        /// Closes the current odat and opens another extensible file that will be used to preview its content.
        /// </summary>
        /// <param name="path">File name to preview.</param>
        /// <returns>IFilePreviewSection containing the last acquired image and the setup saved with this file.</returns>
        public IFilePreviewSection Preview(string path)
        {
            if (!IsFileSupported(path))
            {
                throw new ArgumentException("This file extension is not supported for open.");
            }

            // The preview is read through its own read-only X3File, disposed before returning; the
            // current data file is left as it is.
            return OpenPreviewSection(path);
        }

        /// <summary>
        /// Opens a file according to its kind and how it must be managed by the file accesses layer.
        /// </summary>
        /// <param name="path">The file to open.</param>
        /// <param name="placementType">Allows to specify the file placement type in case its an 'odat_temp' in order to configure its content.</param>
        public void Open(string path, RawCycleDataPlacementType placementType)
        {
            if (!IsFileSupported(path))
            {
                throw new ArgumentException("This file extension is not supported for open.");
            }

            // .oset only reads the setup and leaves the current data file untouched. .odat is
            // opened read-only with FileShare.None.
            switch (Path.GetExtension(path))
            {
                case ".oset":
                    ReadSetup(path);
                    break;
                case ".odat_temp":
                    // If the disk checker reports critical space, this returns with no file open,
                    // so a later data Save throws InvalidOperationException.
                    CreateOrOpenTemporaryDataFile(path, placementType);
                    break;
                case ".odat":
                    OpenExistingDataFile(path, true, false, FileShare.None);
                    break;
                default:
                    throw new NotSupportedException($"Current extension type {Path.GetExtension(path)} is not supported.");
            }

            // Reached for every supported extension, so any successful Open returns to
            // non-editable mode and the next data save closes the file.
            _isUsingEditableCopy = false;
        }

        /// <summary>
        /// Opens (or creates) an editable copy of the current processed inspection file.
        /// </summary>
        /// <param name="path">The path of the editable copy</param>
        public void OpenEditableDataFileCopy(string path)
        {
            // deleteFileOnClose is true, so OpenFile requires the path to be a temporary file.
            // FileShare.Read lets other handles read it while it is open.
            OpenExistingTemporaryFile(path, false, true, FileShare.Read);
        }

        /// <summary>
        /// Reads a setup file.
        /// </summary>
        /// <param name="path"> Folder path in which setup file is going to be read.</param>
        /// <returns> A setup instance containing the read business and model setup and null is something goes wrong while attempting a read.</returns>
        public Setup ReadSetup(string path)
        {
            Setup setup;
            using (FreedomFileAccess.DiagnosticInstance.Scope("Open-Read and Close the following file by FreedomFileAccess : " + path, "ReadSetup"))
            {
                // Static read; it does not touch the currently open data file.
                setup = File.ReadSetup(path);
            }

            return setup;
        }

        /// <summary>
        /// Saves a file and creates intrinsic section if it necessary.
        /// </summary>
        /// <param name="path">The name of file to save.</param>
        /// <param name="setup">The new setup to embbed into the file.</param>
        /// <exception cref="NotSupportedException"> If the requested file to save is read only or the file to save extension is not supported</exception>
        public void Save(string path, Setup setup)
        {
            if (!IsFileSupported(path))
            {
                throw new ArgumentException("This file extension is not supported for save.");
            }

            switch (Path.GetExtension(path))
            {
                case ".oset":
                    // FileMode.Create overwrites an existing setup file.
                    File.WriteSetup(path, setup, FileMode.Create);
                    break;
                case ".odat":
                case ".odat_temp":
                    SaveDataFile(path, setup);
                    break;
                default:
                    throw new NotSupportedException($"Current extension type {Path.GetExtension(path)} is not supported.");
            }
        }

        /// <summary>
        /// Determines if this file is compatible with this instance.
        /// </summary>
        /// <param name="path"> The name of file if it needed subscript and could be compared.</param>
        /// <returns>True if it is a odat_temp file.</returns>
        public bool IsFileSupported(string path)
        {
            return CompatibleExtension.Contains(Path.GetExtension(path));
        }
        #endregion

        /// <summary>
        /// Returns true only if a data file to save has been previously opened using FileMode.Create and readOnly set to false and
        /// that extensible file is not closed then erased.
        /// </summary>
        /// <returns>True if extensible file has been previously opened for creation (Could not be used together with a file opened in open+editabme mode)</returns>
        internal bool IsEditableCopy()
        {
            // Null, meaning nothing has been opened yet, counts as false.
            return _isUsingEditableCopy.HasValue && _isUsingEditableCopy.Value;
        }

        private static X3Preview OpenPreviewSection(string path)
        {
            using (var file = new X3File())
            {
                // Opened read-only and disposed by the using block, independent of _x3File.
                file.OpenExisting(path, true);
                var preview = file.ReadPreview();

                // To be backward compatible, in case there is no preview set into the file, build it from setup files.
                if (preview == null)
                {
                    Setup setup = file.ReadSetup();
                    // Setup could be empty while this is a correct odat file.
                    if (setup.Business == null || setup.Model == null)
                    {
                        FileAccessHelper.LogAndInvokeInvalidSetupNotification(new OpenResult() { OpenError = { FileErrorType.InvalidSetup } });
                    }

                    // The invalid-setup notification does not stop the preview; it is still built
                    // from the incomplete setup.
                    preview = new X3Preview(setup);
                }

                return preview;
            }
        }

        /// <summary>
        /// Save data file with a temporary edition of inpection sections (position/scan/data descriptor) into a new 'odat' file and embedes setup into the new file.
        /// Removes temporary inspection sections from the current file. Saves the current file once all those sections have been removed.
        /// </summary>
        /// <param name="saveDestinationFullPath">Path where to save file.</param>
        /// <param name="setup">The new setup to embbed into the current file.</param>
        private void SaveDataFile(string saveDestinationFullPath, Setup setup)
        {
            // Captured before closing: CloseFile sets _x3File to null, after which CurrentFilePath
            // is empty.
            string currentFilePath = CurrentFilePath;

            if (!IsCurrentFileOpened)
            {
                throw new InvalidOperationException($"When trying to save a data file, this file should be opened {CurrentFilePath}.");
            }

            // In editable-copy mode the file is only saved and stays open; otherwise it is saved
            // and closed before being copied.
            bool closeFile = !_isUsingEditableCopy.GetValueOrDefault();
            CloseDataFileAndSaveSoftDataIfNeeded(closeFile);

            using (FreedomFileAccess.DiagnosticInstance.Scope("Save the data sections into the following file by FreedomFileAccess : " + saveDestinationFullPath, "SaveDataFile"))
            {
                // Destination files are never overwritten; this check runs after the current file
                // has already been saved or closed.
                if (System.IO.File.Exists(saveDestinationFullPath))
                {
                    throw new NotSupportedException("It is not allowed to overwrite a data file.");
                }

                // The setup is appended to the copy only, so the source file gains no setup from
                // this save.
                System.IO.File.Copy(currentFilePath, saveDestinationFullPath);
                File.WriteSetup(saveDestinationFullPath, setup, FileMode.Append);
            }
        }

        private void CloseDataFileAndSaveSoftDataIfNeeded(bool closeFile)
        {
            if (closeFile)
            {
                CloseDataFile();
            }
            else
            {
                _x3File.Save();
            }
        }

        private void OpenExistingTemporaryFile(string fullPath, bool readOnly, bool deleteFileOnClose, FileShare fileShare)
        {
            // Reopening is skipped when the path is already the current file; the flag is set
            // either way.
            if (CurrentFilePath != fullPath)
            {
                this.CloseDataFile();
                this.OpenFile(fullPath, FileMode.Open, -1, readOnly, deleteFileOnClose, fileShare);
            }

            _isUsingEditableCopy = true;
        }

        private void OpenExistingDataFile(string fullPath, bool readOnly, bool deleteFileOnClose, FileShare fileShare)
        {
            // Any open file is closed first, because OpenFile refuses to replace a file that is
            // still open.
            this.CloseDataFile();
            this.OpenFile(fullPath, FileMode.Open, -1, readOnly, deleteFileOnClose, fileShare);
        }

        private void CreateOrOpenTemporaryDataFile(string fullPath, RawCycleDataPlacementType placementType)
        {
            // The previous file is closed even when the disk check then stops creation.
            this.CloseDataFile();

            if (HardDiskIsTooFull())
            {
                return;
            }

            if (System.IO.File.Exists(fullPath))
            {
                // An existing temporary file is reopened rather than recreated; placementType
                // applies only when creating.
                this.OpenFile(fullPath, FileMode.Open, -1, true, false, FileShare.None);
            }
            else
            {
                this.OpenFile(fullPath, FileMode.Create, -1, true, false, FileShare.None, placementType);
            }
        }

        private bool HardDiskIsTooFull()
        {
            if (_hardDiskSpace == null)
            {
                return false;
            }

            return _hardDiskSpace.HasReachedCriticalSpaceValue();
        }

        private void CloseDataFile()
        {
            if (IsCurrentFileOpened)
            {
                try
                {
                    // Any failure is logged and rethrown as IOException carrying the message, so
                    // callers see one exception type.
                    CloseFile();
                }
                catch (Exception e)
                {
                    string message = $"The following operation failed : trying to close the following extensible file {CurrentFilePath}. The error is : {e.Message}";
                    FreedomFileAccess.DiagnosticInstance.Logger.LogError(message, nameof(CloseDataFile));
                    throw new IOException(message);
                }
            }
        }

        private void CloseFile()
        {
            if (_x3File.IsOpen)
            {
                using (FreedomFileAccess.DiagnosticInstance.Scope($"Close the rawCycleData file by FreedomFileAccess. The file path is {_x3File.Name} .", nameof(CloseFile)))
                {
                    TryCloseFile();

                    // Cleared only after SaveAndClose succeeds; on failure _x3File still
                    // references the file.
                    _x3File = null;
                }
            }
        }

        private void TryCloseFile()
        {
            try
            {
                _x3File?.SaveAndClose();
            }
            catch (Exception e)
            {
                string message = $"An error occured while attempting to close extensible file related to temporary data file. The error is : {e.Message}";
                FreedomFileAccess.DiagnosticInstance.Logger.LogError(message, nameof(TryCloseFile));
                // The original exception is rethrown so CloseDataFile can log and wrap it.
                throw;
            }
        }

        /// <summary>
        /// Opens a new file and memorizes it to automatically close it on dispose.
        /// </summary>
        /// <param name="fullFilePath">Full path of file to open.</param>
        /// <param name="fileOpenMode">Defines how to open the file. FileMode.Open to open an existing file or FileMode.Create to create a new one.</param>
        /// <param name="memoryCapacity">Reserved memory space (for extensible file only).</param>
        /// <param name="readOnly">Defines if this file can only be read.</param>
        /// <param name="deleteFileOnClose">Defines if this file must be deleted on close.</param>
        /// <param name="placementType">The file placement type</param>
        /// <exception cref="ArgumentException">When passing arguments not valid.</exception>
        /// <exception cref="IOException">If file has been opened twice or could not be opened.</exception>
        private void OpenFile(string fullFilePath, FileMode fileOpenMode, long memoryCapacity, bool readOnly, bool deleteFileOnClose, FileShare fileShare, RawCycleDataPlacementType placementType = default(RawCycleDataPlacementType))
        {
            if (fullFilePath.IsNullOrEmpty())
            {
                throw new ArgumentException("Data file name is null or empty.");
            }

            if (!Path.IsPathRooted(fullFilePath))
            {
                throw new ArgumentException("The file to open doesn't have a full file path.");
            }

            // Only temporary files may be deleted on close. Both operands of & are always
            // evaluated.
            if (!AutoNamingFile.IsTemporaryFile(fullFilePath) & deleteFileOnClose)
            {
                throw new ArgumentException($"Could not delete non temporary file {fullFilePath}; {nameof(deleteFileOnClose)} should be false here");
            }

            // A closed but still referenced instance, such as one left by a failed open or close,
            // is disposed before being replaced.
            if (_x3File != null)
            {
                if (_x3File.IsOpen)
                {
                    throw new IOException($"The following file must be closed before opening another one : {_x3File.Name}");
                }

                this.Dispose();
            }

            // Assigned before opening; if opening throws, the unopened instance stays here and the
            // next OpenFile disposes it.
            _x3File = new InternalX3File();

            using (FreedomFileAccess.DiagnosticInstance.Scope($"Open the rawCycleData file by FreedomFileAccess. The file path is {fullFilePath} .", "OpenFile"))
            {
                if (fileOpenMode == FileMode.Open)
                {
                    _x3File.OpenExisting(fullFilePath, readOnly, fileOpenMode, deleteFileOnClose, fileShare);
                }
                else if (fileOpenMode == FileMode.Create)
                {
                    _x3File.Create(fullFilePath, FileMode.Create, placementType);
                }
                else
                {
                    throw new InvalidOperationException("Invalid file mode.");
                }
            }
        }

        #region IDisposable Support

        /// <summary>
        /// Closes file and releases unmanaged resources if any.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Closes file and releases unmanaged resources if any.
        /// </summary>
        public void Dispose()
        {
            // _x3File is not cleared after disposal; errors are logged and rethrown unchanged.
            using (FreedomFileAccess.DiagnosticInstance.Scope($"Dispose the rawCycleData file by FreedomFileAccess. The file path is {_x3File?.Name} .", nameof(Dispose)))
            {
                try
                {
                    _x3File?.Dispose();
                }
                catch (Exception e)
                {
                    string message =
                        $"An error occured while attempting to dispose extensible file related to temporary data file. The error is : {e.Message}";
                    FreedomFileAccess.DiagnosticInstance.Logger.LogError(message, nameof(Dispose));
                    throw;
                }
            }
        }

        #endregion
    }
}
