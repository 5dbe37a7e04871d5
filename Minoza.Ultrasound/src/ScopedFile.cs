/*
 * Owns one ExtensibleFile for the object's lifetime. The constructor either opens an existing file
 * for reading or creates a new one, then builds a SectionAllocator over it. Write mode refuses an
 * existing file, while Truncate deletes it first. Dispose, also run by the finalizer, closes the
 * file once; derived classes use the Require helpers to guard their operations.
 */
using System;
using Minoza.DataComponent;
using Minoza.Foundation.ExtensibleFile;
using Minoza.Foundation.ExtensibleFile.Headers;

namespace Minoza.Ultrasound
{
    /// <summary>
    /// Helper class to set up and dispose ExtensibleFile
    /// </summary>
    public class ScopedFile : IDisposable
    {
        private ExtensibleFile _file;
        private ISectionAllocator _sectionAllocator;

        public enum OpenMode
        {
            Read,
            Write,
            Truncate
        }

        public enum ReadWriteType
        {
            UseCurrentThread,
            UseBackgroundThread
        }

        public ReadWriteType ReadingWritingType { get; private set; }

        public ScopedFile(OpenMode mode, string filename, ExtensibleFile.ExtensibleFileType type = Minoza.Foundation.ExtensibleFile.ExtensibleFile.ExtensibleFileType.Historical,
            ReadWriteType readWriteType = ReadWriteType.UseCurrentThread)
        {
            ReadingWritingType = readWriteType;
            // Any value other than UseCurrentThread turns on the file's background threads.
            bool useBackgroundThreads = (readWriteType != ReadWriteType.UseCurrentThread);

            _file = new ExtensibleFile(type, ChecksumType.ChecksumDisable, useBackgroundThreads);

            if (mode == OpenMode.Read)
            {
                _file.Open(filename, System.IO.FileMode.Open, -1L, true, false, System.IO.FileShare.None);
            }
            else
            {
                // Truncate deletes an existing file so the check below passes; Write leaves the
                // file in place and throws instead.
                if (mode == OpenMode.Truncate)
                    EraseFileIfExists(filename);

                RequireFileDontExists(filename);

                _file.Open(filename, System.IO.FileMode.Create, -1L, true, false, System.IO.FileShare.None);
            }
            // The allocator wraps this same file instance, so Dispose closing the file also ends
            // the allocator's use.
            _sectionAllocator = new SectionAllocator(_file, filename);
        }

        ~ScopedFile()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            // Clearing _file makes later calls do nothing, so Dispose can run both explicitly and
            // from finalizers. Finalization is suppressed only by the call that actually closes
            // the file.
            if (_file != null)
            {
                _file.Close();
                _file.Dispose();
                _file = null;
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Returns null after Dispose.
        /// </summary>
        public ExtensibleFile ExtensibleFile()
        {
            return _file;
        }

        public ISectionAllocator SectionAllocator()
        {
            RequireFileOpened();
            return _sectionAllocator;
        }

        protected void RequireFileOpened()
        {
            if (!_file.IsOpened)
            {
                throw new InvalidOperationException("Extensible file is closed!");
            }
        }

        protected void RequireFileWritable()
        {
            if (!_file.IsWritable)
            {
                throw new InvalidOperationException("Extensible file not writable");
            }
        }

        /// <summary>
        /// Throws rather than overwrite, so callers must delete the file or use Truncate.
        /// </summary>
        protected void RequireFileDontExists(string filename)
        {
            if (System.IO.File.Exists(filename))
            {
                throw new InvalidOperationException("Erase file " + filename + " first!");
            }
        }

        protected void EraseFileIfExists(string filename)
        {
            if (System.IO.File.Exists(filename))
            {
                System.IO.File.Delete(filename);
            }
        }
    }
}
