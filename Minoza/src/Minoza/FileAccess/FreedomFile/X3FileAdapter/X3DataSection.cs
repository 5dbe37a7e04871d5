/*
 * Presents an ExtensibleFile as the data section of an X3 file and as a section allocator. It
 * checks whether sections exist, adds section headers and creates section readers and writers. The
 * file is given to the constructor or later to SetExtensibleFile, which disposes the file held
 * before. Members that use the file first check it with ThrowIfNull. Three nested classes hold the
 * GUID, version, default reserved size and default cache size for the descriptor, data and
 * position sections. Reader and writer cache sizes start from each section's default, are bounded
 * by the section capacity and are then adjusted to whole system memory pages.
 */
using System;
using System.IO;
using Minoza.Foundation.ExtensibleFile;
using Minoza.FileAccess.FileAccessInterface;
using Minoza.DataAbstraction.RAWCycleDataFile;
using Minoza.DataComponent;
using Version = Minoza.Foundation.ExtensibleFile.Version;

namespace Minoza.FileAccess.FreedomFile.X3FileAdapter
{
    internal class X3DataSection : IDataSection, ISectionAllocator
    {
        private ExtensibleFile _file;

        public X3DataSection(ExtensibleFile file)
        {
            _file = file;
        }

        /// <summary>
        /// DefaultCacheSize compares against these GUIDs to pick a cache size for each section.
        /// </summary>
        public static class DescriptorSectionInformation
        {
            public const long DefaultReservedSize = 12L * 1024L * 1024L; //12 MB
            public const long DefaultCacheSize = 10L * 1024L * 1024L; //10 MB
            public static readonly Guid Guid = X3Guid.DataDescriptor;
            public static readonly Version Version = RAWCycleDataFile.DescriptorSection.Version;
        }

        public static class DataSectionInformation
        {
            public const long DefaultReservedSize = 3572L * 1024L * 1024L; //3572 MB
            public const long DefaultCacheSize = 64L * 1024L; //64 KB
            public static readonly Guid Guid = X3Guid.DataSection;
            public static readonly Version Version = RAWCycleDataFile.DataSection.Version;
        }

        public static class PositionSectionInformation
        {
            public const long DefaultReservedSize = 10L * 1024L * 1024L; //10 MB
            public const long DefaultCacheSize = 5L * 1024L * 1024L; //5 MB
            public static readonly Guid Guid = X3Guid.PositionSection;
            public static readonly Version Version = RAWCycleDataFile.PositionSection.Version;
        }

        public bool SectionExists(Guid sectionGuid)
        {
            _file.ThrowIfNull();

            // Among these members, only this one also requires the file to be open, and it throws
            // EndOfStreamException when it is not.
            if(!_file.IsOpened)
            {
                throw new EndOfStreamException("Extensible file is not opened so it is not possible to determine if a section exist.");
            }

            return _file.SectionExists(sectionGuid);
        }

        public bool IsReadOnly
        {
            get
            {
                _file.ThrowIfNull();

                // The section is read-only exactly when the underlying file is not writable.
                return !_file.IsWritable;
            }
        }

        public long AvailableCapacity
        {
            get
            {
                _file.ThrowIfNull();

                return _file.AvailableCapacity;
            }
        }

        public string Name
        {
            get
            {
                _file.ThrowIfNull();

                // The section name is the path of the held ExtensibleFile.
                return _file.Path;
            }
        }

        /// <summary>
        /// Disposes the current ExtensibleFile used by this X3DataSection (_file).
        /// </summary>
        internal void DisposeCurrentFile()
        {
            _file?.Dispose();
        }

        /// <summary>
        /// This X3DataSection will use the provided ExtensibleFile.
        /// The current ExtensibleFile will be disposed.
        /// </summary>
        internal void SetExtensibleFile(ExtensibleFile extensibleFile)
        {
            // The section owns its file, so the file being replaced is disposed here.
            _file?.Dispose();

            extensibleFile.ThrowIfNull();

            _file = extensibleFile;
        }

        public SectionHeader GetSectionHeader(Guid sectionGuid)
        {
            _file.ThrowIfNull();

            return _file.GetSectionHeader(sectionGuid);
        }

        public SectionHeader AddSectionHeader(Guid sectionGuid, Version dataVersion, long sectionCapacity)
        {
            _file.ThrowIfNull();

            // After the section is added, its header is read back from the file, so the caller
            // gets what the file recorded.
            _file.AddSection(sectionGuid, dataVersion, sectionCapacity);

            return _file.GetSectionHeader(sectionGuid);
        }

        public ISectionWriter GetSectionWriter(Guid sectionGuid, bool autoShrinkOnClose)
        {
            _file.ThrowIfNull();

            return _file.GetSectionWriter(sectionGuid, GetCacheSize(sectionGuid), autoShrinkOnClose);
        }

        public ISectionReader GetSectionReader(Guid sectionGuid)
        {
            _file.ThrowIfNull();

            return _file.GetSectionReader(sectionGuid, GetCacheSize(sectionGuid), true);
        }

        private long GetCacheSize(Guid sectionGuid)
        {
            // The capacity comes from the section's header, so the section must already exist in
            // the file.
            var sectionHeader = _file.GetSectionHeader(sectionGuid);

            var requestedCacheSize = DefaultCacheSize(sectionGuid);
            
            return BestCacheSize(sectionHeader.SectionCapacity, requestedCacheSize);
        }

        /// <summary>
        /// Takes the smaller of capacity and requested size, raises it to at least one page, caps
        /// it at int.MaxValue, then rounds down to a page multiple. With 4096-byte pages, capacity
        /// 10000 and a 65536 request, min gives 10000, max keeps it and rounding gives 8192.
        /// Capacity 1000 gives 4096.
        /// </summary>
        private static long BestCacheSize(long sectionSize, long requestedCacheSize)
        {
            var cacheSizeFromCurrentSectionSize = Math.Min(sectionSize, requestedCacheSize);
            var atLeastTheSystemMemoryPageSize = Math.Max(cacheSizeFromCurrentSectionSize, Environment.SystemPageSize);
            // At the cap with 4096-byte pages, 2147483647 rounds down to 2147479552, so the result
            // still fits an Int32.
            var notMoreThanInt32Value = Math.Min(atLeastTheSystemMemoryPageSize, int.MaxValue);

            return RoundDown(notMoreThanInt32Value, Environment.SystemPageSize);
        }

        private long DefaultCacheSize(Guid sectionGuid)
        {
            // Only the three known section GUIDs have a cache size, so any other GUID throws, and
            // no reader or writer can be made for it here.
            if (sectionGuid == DescriptorSectionInformation.Guid)
            {
                return DescriptorSectionInformation.DefaultCacheSize;
            }

            if (sectionGuid == DataSectionInformation.Guid)
            {
                return DataSectionInformation.DefaultCacheSize;
            }

            if (sectionGuid == PositionSectionInformation.Guid)
            {
                return PositionSectionInformation.DefaultCacheSize;
            }

            throw new ArgumentException("Unknown section GUID");
        }

        private static long RoundDown(long number, long multiple)
        {
            // Integer division truncates toward zero, so negatives are shifted first to round
            // toward negative infinity: -1 with a multiple of 4096 gives -4096. BestCacheSize
            // passes at least one page, so it always takes the positive branch, where 10000 gives
            // 8192.
            if (number < 0) return ((number - multiple + 1) / multiple) * multiple;

            return (number / multiple) * multiple;
        }
    }
}
