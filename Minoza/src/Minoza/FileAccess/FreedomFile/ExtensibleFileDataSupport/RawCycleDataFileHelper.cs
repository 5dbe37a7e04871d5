/*
 * Owns at most one ExtensibleFile for raw cycle data at a time and hands it to an X3DataSection,
 * through which readers and writers are then obtained. OpenFile checks the path: it must be
 * non-empty, rooted and carry a supported extension. It refuses to run while a previous file is
 * still opened and disposes a previous file that is already closed. It then creates a fresh
 * ExtensibleFile with a 32-bit checksum, opens it and attaches it to the given section. CloseFile
 * closes the held file and forgets it, while Dispose disposes whatever instance is held. Failures
 * while closing or disposing are logged through the FreedomFileAccess diagnostic logger and
 * rethrown.
 */
using System;
using System.IO;
using System.Linq;
using Minoza.Foundation.ExtensibleFile;
using Minoza.Foundation.ExtensibleFile.Headers;
using Minoza.DataComponent;
using Minoza.FileAccess.FreedomFile.X3FileAdapter;

namespace Minoza.FileAccess.FreedomFile.ExtensibleFileDataSupport
{
    internal class RawCycleDataFileHelper : IDisposable
    {
        /// <summary>
        /// Computed once in the constructor and reused for every ExtensibleFile this helper
        /// creates.
        /// </summary>
        private readonly ExtensibleFile.ExtensibleFileType _type;
        private ExtensibleFile _file;

        public bool IsCurrentFileOpened
        {
            // Comparing the nullable result with false gives false when no file is held, instead
            // of throwing.
            get { return _file?.IsClosed == false; }
        }

        public bool IsCurrentFileWritable
        {
            get { return _file?.IsWritable ?? false; }
        }

        public string CurrentFilePath
        {
            get { return _file?.Path ?? string.Empty; }
        }

        public ExtensibleFile CurrentFile
        {
            get { return _file; }
        }

        public RawCycleDataFileHelper()
        {
            _type = MxuExtensibleDataFileInformation.ExtensibleFileType();
        }

        public void Dispose()
        {
            using (FreedomFileAccess.DiagnosticInstance.Scope($"Dispose the rawCycleData file by FreedomFileAccess. The file path is {_file?.Path} .", nameof(Dispose)))
            {
                try
                {
                    _file?.Dispose();
                }
                catch (Exception e)
                {
                    var message =
                        $"An error occured while attempting to dispose extensible file related to temporary data file. The eror is : {e.Message}";

                    FreedomFileAccess.DiagnosticInstance.Logger.LogError(message, nameof(Dispose));

                    // A bare throw keeps the original exception and stack trace after the error
                    // has been logged.
                    throw;
                }
            }
        }

        /// <summary>
        /// Checks run in this order: non-empty path, rooted path, extension in the supported list,
        /// and no held file still opened. Extensions are compared as Path.GetExtension returns
        /// them, with the leading dot.
        /// </summary>
        public void OpenFile(string fullFilePath, FileMode fileOpenMode, X3DataSection dataSection, long memoryCapacity = -1)
        {
            if (fullFilePath.IsNullOrEmpty())
            {
                throw new ArgumentException("Data file name is null or empty.");
            }

            if (!Path.IsPathRooted(fullFilePath))
            {
                throw new ArgumentException("The file to open doesn't have a full file path.");
            }

            var extension = Path.GetExtension(fullFilePath);
            if (!MxuExtensibleDataFileInformation.DataFileExtensionSupported.Contains(extension))
            {
                throw new ArgumentException("The provided data file extension is not supported.");
            }

            // A held file that is still opened blocks the call. One that is already closed is
            // disposed before _file is replaced, so its resources are released.
            if (_file != null)
            {
                if (_file.IsOpened)
                    throw new IOException($"The following file must be closed before opening another one : {_file.Path}");

                Dispose();
            }

            _file = new ExtensibleFile(_type, ChecksumType.CheckSum32, false);

            using (FreedomFileAccess.DiagnosticInstance.Scope($"Open the rawCycleData file by FreedomFileAccess. The file path is {fullFilePath} .", nameof(OpenFile)))
            {
                _file.Open(fullFilePath, fileOpenMode, memoryCapacity);
            }

            // The section takes the new file, and SetExtensibleFile disposes whatever file the
            // section held before.
            dataSection.SetExtensibleFile(_file);
        }

        public void CloseFile()
        {
            // Only an open file is closed. _file is cleared only after TryCloseFile succeeds, so a
            // failing close leaves the old instance held.
            if (!_file.IsClosed)
            {
                using (FreedomFileAccess.DiagnosticInstance.Scope($"Close the rawCycleData file by FreedomFileAccess. The file path is {_file.Path} .", nameof(CloseFile)))
                {
                    TryCloseFile();
                    _file = null;
                }
            }
        }

        private void TryCloseFile()
        {
            try
            {
                _file?.Close();
            }
            catch (Exception e)
            {
                var message =
                    $"An error occured while attempting to close exensible file related to temporary data file. The eror is : {e.Message}";

                FreedomFileAccess.DiagnosticInstance.Logger.LogError(message, nameof(TryCloseFile));

                throw;
            }
        }
    }
}
