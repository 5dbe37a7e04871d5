/*
 * Implements ISectionAllocator by forwarding to one ExtensibleFile and adding cache sizing for
 * section readers and writers. Each reader or writer gets a cache built from a fixed default for
 * its section GUID, capped by the section's capacity and aligned to the system page size. Only the
 * descriptor, data and position sections have defaults, so getting a reader or writer for any
 * other GUID throws.
 */
using System;

using Minoza.DataAbstraction.RAWCycleDataFile;
using Minoza.DataComponent;
using Minoza.Foundation.ExtensibleFile;
using Version = Minoza.Foundation.ExtensibleFile.Version;

namespace Minoza.Ultrasound
{
    /// <summary>
    /// Section allocator backed by the sections of an Extensible File
    /// </summary>
    public class SectionAllocator : ISectionAllocator
    {
        private string _filename;
        private ExtensibleFile _file;

        public SectionAllocator(ExtensibleFile file, string filename)
        {
            _file = file;
            _filename = filename;
        }

        public long AvailableCapacity => _file.AvailableCapacity;

        public SectionHeader GetSectionHeader(Guid sectionGuid)
        {
            return _file.GetSectionHeader(sectionGuid);
        }

        public SectionHeader AddSectionHeader(Guid sectionGuid, Version dataVersion, long sectionCapacity)
        {
            // Adds the section, then reads its header back from the file.
            _file.AddSection(sectionGuid, dataVersion, sectionCapacity);
            return _file.GetSectionHeader(sectionGuid);
        }

        public ISectionReader GetSectionReader(Guid sectionGuid)
        {
            SectionHeader header = _file.GetSectionHeader(sectionGuid);
            // Throws ArgumentException for a GUID outside the three known sections.
            long defaultCachedSize = DefaultCachedSize(sectionGuid);
            long bestCacheSize = BestCacheSize(header.SectionCapacity, defaultCachedSize);

            return _file.GetSectionReader(sectionGuid, bestCacheSize, true);
        }

        public ISectionWriter GetSectionWriter(Guid sectionGuid, bool autoShrinkOnClose)
        {
            // Get the section header
            SectionHeader header = _file.GetSectionHeader(sectionGuid);

            // Determine default cache size
            long defaultCachedSize = DefaultCachedSize(sectionGuid);
            long bestCacheSize = BestCacheSize(header.SectionCapacity, defaultCachedSize);

            // Create the writer stream
            return _file.GetSectionWriter(sectionGuid, bestCacheSize, autoShrinkOnClose);
        }

        public string Name => _filename;

        public bool SectionExists(Guid sectionGuid)
        {
            // Throws EndOfStreamException rather than returning false when the file is closed.
            if (!_file.IsOpened)
                throw new System.IO.EndOfStreamException("Extensible file is not opened");

            return _file.SectionExists(sectionGuid);
        }

        private long DefaultCachedSize(Guid sectionGuid)
        {
            if (sectionGuid == DataFileDefinition.DescriptorSection.Guid)
            {
                return 10485760; // 10MB historical cache
            }

            if (sectionGuid == DataFileDefinition.DataSection.Guid)
            {
                return 65536; // 64kB data max writesize
            }

            if (sectionGuid == DataFileDefinition.PositionSection.Guid)
            {
                return 5242880; // 5MB position cache
            }

            throw new System.ArgumentException("Unknown section GUID");
        }

        private static long BestCacheSize(long sectionSize, long requestedCacheSize)
        {
            // Takes the smaller of section capacity and requested size, raises it to at least one
            // page, caps it at int.MaxValue, and rounds down to a page multiple. With 4096-byte
            // pages, a data section of capacity 10000 gives min(10000, 65536) = 10000, rounded
            // down to 8192, while capacity 1000 is raised to 4096.
            long cacheSize = Math.Min(sectionSize, requestedCacheSize);
            cacheSize = Math.Max(cacheSize, Environment.SystemPageSize);
            cacheSize = Math.Min(cacheSize, int.MaxValue);
            // int.MaxValue is not a page multiple, so this final rounding keeps the result
            // page-aligned.
            cacheSize = RoundDown(cacheSize, Environment.SystemPageSize);
            return cacheSize;
        }

        /// Integral rounding functions
        private static long RoundDown(long number, long multiple)
        {
            // Negative numbers round toward negative infinity, for example RoundDown(-5, 4) = (-5
            // - 4 + 1) / 4 * 4 = -8.
            return number >= 0 ? number / multiple * multiple : (number - multiple + 1) / multiple * multiple;
        }

        private static long RoundUp(long number, long multiple)
        {
            // RoundUp(5, 4) = (5 + 3) / 4 * 4 = 8. Negatives use truncating division, which
            // already rounds them up, so -5 gives -4.
            return number >= 0 ? (number + multiple - 1) / multiple * multiple : number / multiple * multiple;
        }
    }
}
