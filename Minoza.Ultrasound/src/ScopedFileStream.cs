/*
 * Extends ScopedFile with a single RawCycleStream over the same file, opened either as a
 * historical or positional source for reading or as a destination for writing. Only one stream can
 * exist at a time: each Open method throws until CloseStream has released the previous one.
 * Dispose closes the stream before the base class closes the file, because the stream works
 * through the file's section allocator.
 */
using System;
using Minoza.DataAbstraction.RAWCycleDataFile;
using Minoza.Foundation.ExtensibleFile;

namespace Minoza.Ultrasound
{
    /// <summary>
    /// Helper class to maintain both ExtensibleFile and its RawCycleStream
    /// </summary>
    public class ScopedFileStream : ScopedFile
    {
        /// <summary>
        /// Null when no stream is open; each Open method sets it and CloseStream resets it.
        /// </summary>
        private RawCycleStream _stream;

        public ScopedFileStream(OpenMode mode, string filename, ExtensibleFile.ExtensibleFileType type = Minoza.Foundation.ExtensibleFile.ExtensibleFile.ExtensibleFileType.Historical,
            ReadWriteType readWriteType = ReadWriteType.UseCurrentThread)
            : base(mode, filename, type, readWriteType)
        {
        }

        public RawCycleStream RawCycleStream()
        {
            return _stream;
        }

        ~ScopedFileStream()
        {
            // This finalizer and the base one can both call Dispose; the null checks make the
            // second call do nothing.
            Dispose();
        }

        public override void Dispose()
        {
            // Closes the stream first, because it works through the file that base.Dispose closes.
            CloseStream();
            base.Dispose();
        }

        public void CloseStream()
        {
            if (_stream != null)
            {
                _stream.Close();
                _stream.Dispose();
                _stream = null;
            }
        }

        /// <summary>
        /// Source streams need only an open file; destination streams also require it to be
        /// writable.
        /// </summary>
        public RawCycleSourceStream OpenHistoricalSourceStream()
        {
            RequireFileOpened();
            RequireStreamClosed();

            _stream = new RawCycleStream(DataComponent.RawCycleDataPlacementType.HISTORICAL);
            _stream.Open(SectionAllocator(), DataComponent.RawCycleStreamMode.READ);
            return _stream.DataSourceStream;
        }

        public RawCycleSourceStream OpenPositionalSourceStream()
        {
            RequireFileOpened();
            RequireStreamClosed();

            _stream = new RawCycleStream(DataComponent.RawCycleDataPlacementType.POSITIONAL);
            _stream.Open(SectionAllocator(), DataComponent.RawCycleStreamMode.READ);
            return _stream.DataSourceStream;
        }

        public RawCycleDestinationStream OpenHistoricalDestinationStream(UInt32 dataCapacity)
        {
            RequireFileOpened();
            RequireFileWritable();
            RequireStreamClosed();

            _stream = new RawCycleStream(DataComponent.RawCycleDataPlacementType.HISTORICAL);
            // Historical destinations save A-scan data unnormalized and are sized by dataCapacity,
            // both set before Open.
            _stream.DestinationStream.SavedDataOptions.SaveAscanDataNormalized = false;
            _stream.DestinationStream.DataCapacity = dataCapacity;
            _stream.Open(SectionAllocator(), DataComponent.RawCycleStreamMode.WRITE);
            return _stream.DestinationStream;
        }

        public RawCycleDestinationStream OpenPositionalDestinationStream(DataComponent.Position minimumPosition, DataComponent.Position maximumPosition)
        {
            RequireFileOpened();
            RequireFileWritable();
            RequireStreamClosed();

            _stream = new RawCycleStream(DataComponent.RawCycleDataPlacementType.POSITIONAL);
            _stream.DestinationStream.SavedDataOptions.SaveAscanDataNormalized = false;
            // Positional destinations are bounded by the patch between minimumPosition and
            // maximumPosition, set before Open.
            _stream.DestinationStream.SetPatchSize(minimumPosition, maximumPosition);
            _stream.Open(SectionAllocator(), DataComponent.RawCycleStreamMode.WRITE);
            return _stream.DestinationStream;
        }


        private void RequireStreamClosed()
        {
            if (_stream != null)
            {
                throw new InvalidOperationException("Call CloseStream() first!");
            }
        }
    }
}
