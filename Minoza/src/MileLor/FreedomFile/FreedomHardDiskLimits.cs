/*
 * Byte thresholds for critical and warning free disk space, plus a default file size.
 */
namespace MileLor.FreedomFile
{
    public static class FreedomHardDiskLimits
    {
        public const long CriticalSpaceAmount = 3326083072;  // 3.1 GiB
        public const long WarningSpaceAmount = 4831838208;  // 4.5 GiB
        public const long DefaultFileSize = 1715470336; // 1.6 GiB
    }
}
