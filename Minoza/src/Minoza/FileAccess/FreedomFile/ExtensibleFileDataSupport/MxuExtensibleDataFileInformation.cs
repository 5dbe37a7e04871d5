/*
 * Holds the fixed facts about raw cycle data files: the accepted extensions, the largest allowed
 * capacity and the extensible file type to create. The static constructor fills the extension list
 * and computes the capacity once, before any member is first used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Minoza.Foundation.ExtensibleFile;
using Minoza.FileAccess.FreedomFile.X3FileAdapter;

namespace Minoza.FileAccess.FreedomFile.ExtensibleFileDataSupport
{
    internal static class MxuExtensibleDataFileInformation
    {
        /// <summary>
        /// 1.5 GB is 1610612736 bytes.
        /// </summary>
        public const long DefaultDataSectionSize = 1L * 1024L * 1024L * 1024L + 512L * 1024L * 1024L; // 1.5 GB

        /// <summary>
        /// Contains on this list compares case-sensitively, so a path ending in .ODAT is rejected
        /// by RawCycleDataFileHelper.OpenFile.
        /// </summary>
        public static List<string> DataFileExtensionSupported { get; }
        public static long MaximumFileCapacity { get; }

        static MxuExtensibleDataFileInformation()
        {
            DataFileExtensionSupported = new List<string>();
            DataFileExtensionSupported.Add(".odat");
            DataFileExtensionSupported.Add(".odat_temp");

            // Capped at 4 GiB or at the file library's limit, whichever is smaller.
            MaximumFileCapacity = Math.Min(4L * 1024L * 1024L * 1024L, ExtensibleFile.MaximumFileCapacity);
        }

        public static ExtensibleFile.ExtensibleFileType ExtensibleFileType()
        {
            return ExtensibleFile.ExtensibleFileType.RawCycleData;
        }
    }
}
