namespace Minoza.FileAccess.FreedomFile.X3FileAdapter
{
    using System;
    using System.IO;
    using Minoza.DataAbstraction.RAWCycleDataFile;
    using Minoza.DataComponent;
    using Minoza.Foundation.ExtensibleFile;
    using Minoza.FileAccess.X3File;
    using Version = Minoza.Foundation.ExtensibleFile.Version;

    /// <summary>
    /// Implements ISectionAllocator as a wrapper for Extensible File.
    /// </summary>
    internal class SectionAllocator : ISectionAllocator
    {
        /// <summary>
        /// Defines the descriptor intrinsic section.
        /// </summary>
        public static class DescriptorSectionInformation
        {
            /// <summary>
            /// The default allocated space reserved in this section, in bytes.
            /// </summary>
            public const long DefaultReservedSize = 12582912L;

            /// <summary>
            /// The default memory capacity in use in this section, in bytes.
            /// This is the memory used by a byte array to access it. Thus, the calculation for this size is based on the "page size" of the system, which is typically 4096 on hardware.
            /// </summary>
            public const long DefaultCacheSize = 10485760L;

            /// <summary>
            /// Section Guid.
            /// </summary>
            public static readonly Guid Guid = X3Guid.DataDescriptor;

            /// <summary>
            /// Section version.
            /// </summary>
            public static readonly Version Version = DataFileDefinition.DescriptorSection.Version;
        }

        /// <summary>
        /// Defines the data intrinsic section.
        /// </summary>
        public static class DataSectionInformation
        {
            /// <summary>
            /// The default allocated space reserved in this section, in bytes.
            /// </summary>
            public const long DefaultReservedSize = 3745513472L;

            /// <summary>
            /// The default memory capacity in use in this section, in bytes.
            /// </summary>
            public const long DefaultCacheSize = 65536L;

            /// <summary>
            /// Section Guid.
            /// </summary>
            public static readonly Guid Guid = X3Guid.DataSection;

            /// <summary>
            /// Section version.
            /// </summary>
            public static readonly Version Version = DataFileDefinition.DataSection.Version;
        }

        /// <summary>
        /// Defines the position intrinsic section.
        /// </summary>
        public static class PositionSectionInformation
        {
            /// <summary>
            /// The default allocated space reserved in this section, in bytes.
            /// </summary>
            public const long DefaultReservedSize = 10485760L;

            /// <summary>
            /// The default memory capacity in use in this section, in bytes.
            /// </summary>
            public const long DefaultCacheSize = 5242880L;

            /// <summary>
            /// Section Guid.
            /// </summary>
            public static readonly Guid Guid = X3Guid.PositionSection;

            /// <summary>
            /// Section version.
            /// </summary>
            public static readonly Version Version = DataFileDefinition.PositionSection.Version;
        }

        /// <summary>
        /// Null until SetExtensibleFile is called; every public member calls ThrowIfNull on it
        /// first.
        /// </summary>
        private ExtensibleFile _file;

        /// <summary>
        /// Gets a value indicating whether the currently opened extensible file is opened in read-only mode.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                this._file.ThrowIfNull();
                return !this._file.IsWritable;
            }
        }

        /// <summary>
        /// Determines if the section exists.
        /// </summary>
        /// <param name="sectionGuid">Defines section GUID.</param>
        /// <returns>True if a section header exists and false otherwise.</returns>
        /// <exception cref="System.IO.EndOfStreamException"> When extensible file not opened.</exception>
        public bool SectionExists(Guid sectionGuid)
        {
            this._file.ThrowIfNull();

            // Checked separately from null: a file that is set but closed throws
            // EndOfStreamException here instead of being queried.
            if (!this._file.IsOpened)
            {
                throw new EndOfStreamException("Extensible file is not opened so it is not possible to determine if a section exist.");
            }

            return this._file.SectionExists(sectionGuid);
        }

        /// <summary>
        /// Available capacity of writer associated with this allocator.
        /// </summary>
        public long AvailableCapacity
        {
            get
            {
                this._file.ThrowIfNull();
                return this._file.AvailableCapacity;
            }
        }

        /// <summary>
        /// The file path from this extensible file.
        /// </summary>
        public string Name
        {
            get
            {
                this._file.ThrowIfNull();
                return this._file.Path;
            }
        }

        /// <summary>
        /// Closes all sections then dispose extensible file to free resources, i.e. stream.
        /// </summary>
        internal void DisposeCurrentFile()
        {
            // Does nothing when no file was set. The field keeps its reference after disposal.
            this._file?.Dispose();
        }

        /// <summary>
        /// Sets an extensible file for this section allocator..
        /// </summary>
        /// <param name="extensibleFile"></param>
        internal void SetExtensibleFile(ExtensibleFile extensibleFile)
        {
            // The previous file is disposed before the argument is checked, so a null argument
            // still releases the current file before throwing.
            this._file?.Dispose();
            extensibleFile.ThrowIfNull();
            this._file = extensibleFile;
        }

        /// <summary>
        /// Gets a section header.
        /// </summary>
        /// <param name="sectionGuid">Unique ID of section to look for.</param>
        /// <returns>A new instance of section header class.</returns>
        public SectionHeader GetSectionHeader(Guid sectionGuid)
        {
            this._file.ThrowIfNull();
            return this._file.GetSectionHeader(sectionGuid);
        }

        /// <summary>
        /// Adds a new SectionHeader with the specified unique identifier and declaring space used by the dataVersion argument.
        /// </summary>
        /// <param name="sectionGuid">The Guid corresponding to the section.</param>
        /// <param name="dataVersion">The version of the section to create.</param>
        /// <param name="sectionCapacity">The allocated size for the new section.</param>
        /// <returns>A new instance of a SectionHeaderclass.</returns>
        public SectionHeader AddSectionHeader(Guid sectionGuid, Version dataVersion, long sectionCapacity)
        {
            this._file.ThrowIfNull();
            this._file.AddSection(sectionGuid, dataVersion, sectionCapacity);
            // The header is read back after adding, so the caller gets the header as stored in the
            // file.
            return this._file.GetSectionHeader(sectionGuid);
        }

        /// <summary>
        /// Gets a writer for the specified section and optionally instructs to shrink on close.
        /// </summary>
        /// <param name="sectionGuid">Section to get the writer from.</param>
        /// <param name="autoShrinkOnClose">Sets to true to shrink to data size and false otherwise.</param>
        /// <returns>SectionWriter class new instance.</returns>
        public ISectionWriter GetSectionWriter(Guid sectionGuid, bool autoShrinkOnClose)
        {
            this._file.ThrowIfNull();
            // The cache size comes from the section's capacity; a GUID other than the three
            // intrinsic sections throws ArgumentException in DefaultCacheSize.
            return this._file.GetSectionWriter(sectionGuid, this.GetCacheSize(sectionGuid), autoShrinkOnClose);
        }

        /// <summary>
        /// Gets a reader for the specified section.
        /// </summary>
        /// <param name="sectionGuid">Section to get the reader for.</param>
        /// <returns>A new SectionReader class instance.</returns>
        public ISectionReader GetSectionReader(Guid sectionGuid)
        {
            this._file.ThrowIfNull();
            return this._file.GetSectionReader(sectionGuid, this.GetCacheSize(sectionGuid), true);
        }

        private long GetCacheSize(Guid sectionGuid)
        {
            // The header lookup runs before the GUID is mapped, so a section missing from the file
            // fails here first.
            var header = this._file.GetSectionHeader(sectionGuid);
            var defaultCacheSize = this.DefaultCacheSize(sectionGuid);
            return BestCacheSize(header.SectionCapacity, defaultCacheSize);
        }

        private static long BestCacheSize(long sectionSize, long requestedCacheSize)
        {
            // Takes the smaller of capacity and requested size, raises it to at least one system
            // page, caps it at int.MaxValue, then rounds down to a page multiple. With 4096-byte
            // pages, a 10000-byte section asking for 65536 gives 10000, which rounds to 8192. A
            // data section larger than its 65536 request keeps 65536. A section smaller than one
            // page still gets one full page.
            return RoundDown(Math.Min(Math.Max(Math.Min(sectionSize, requestedCacheSize), Environment.SystemPageSize), int.MaxValue), Environment.SystemPageSize);
        }

        /// <summary>
        /// Maps each intrinsic section GUID to its DefaultCacheSize constant.
        /// </summary>
        private long DefaultCacheSize(Guid sectionGuid)
        {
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
            // Integer division truncates toward zero, so the negative branch subtracts first to
            // round toward negative infinity. For example, -5 with multiple 4 gives -8, while
            // 10000 with 4096 gives 8192. BestCacheSize only passes values of at least one page,
            // so it always takes the positive branch.
            return number < 0 ? ((number - multiple) + 1) / multiple * multiple : number / multiple * multiple;
        }
    }
}
