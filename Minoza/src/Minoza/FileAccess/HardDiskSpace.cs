/*
 * Tells whether free space on the drive the program runs from has dropped to a warning or critical
 * threshold. The thresholds are fixed at construction. While a data file is open, each threshold
 * is lowered by a default file size, with a floor of zero. Free space is read fresh on every check
 * by matching the running device's path against the system drives.
 */
using System;
using System.IO;
using Minoza.Foundation.Storage;

namespace Minoza.FileAccess
{
    public class HardDiskSpace
    {
        #region Variables

        private readonly long _criticalSpaceLeftAmount;
        private readonly long _warningSpaceLeftAmount;
        private readonly long _defaultFileSize;

        #endregion

        #region Constructor

        public HardDiskSpace(long criticalSpaceAmount, long warningSpaceAmount, long defaultFileSize = 0L)
        {
            if (criticalSpaceAmount < 0L)
            {
                throw new ArgumentException($"{nameof(criticalSpaceAmount)} < 0", nameof(criticalSpaceAmount));
            }
            if (warningSpaceAmount < 0L)
            {
                throw new ArgumentException($"{nameof(warningSpaceAmount)} < 0", nameof(warningSpaceAmount));
            }
            if (defaultFileSize < 0L)
            {
                throw new ArgumentException($"{nameof(defaultFileSize)} < 0", nameof(defaultFileSize));
            }

            _criticalSpaceLeftAmount = criticalSpaceAmount;
            _warningSpaceLeftAmount = warningSpaceAmount;
            _defaultFileSize = defaultFileSize;
        }
        #endregion

        #region Methods
        public bool HasReachedCriticalSpaceValue(bool dataFileIsOpened)
        {
            // Example: with critical 100, default file size 40 and a file open, the limit is 60,
            // so 60 or less free counts as reached. If no drive matches, free space is -1, which
            // is below every limit, so both checks report the limit as reached.
            return GetAvailableFreeSpace() <= CriticalSpaceLeftAmount(dataFileIsOpened);
        }


        public bool HasReachedWarningSpaceValue(bool dataFileIsOpened)
        {
            return GetAvailableFreeSpace() <= WarningSpaceLeftAmount(dataFileIsOpened);
        }

        public long WarningSpaceLeftAmount(bool dataFileIsOpened)
        {
            if (!dataFileIsOpened)
            {
                return _warningSpaceLeftAmount;
            }
            // Example: warning 500 and default size 200 give 300 while a file is open; a default
            // size larger than the threshold gives 0.
            return Math.Max(0L, _warningSpaceLeftAmount - _defaultFileSize);
        }

        public long CriticalSpaceLeftAmount(bool dataFileIsOpened)
        {
            if (!dataFileIsOpened)
            {
                return _criticalSpaceLeftAmount;
            }
            return Math.Max(0L, _criticalSpaceLeftAmount - _defaultFileSize);
        }

        public long GetAvailableFreeSpace()
        {
            return GetAvailableFreeSpace(StorageDevice.RunningDevice.Path);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Walks the system drives and returns the free space of the first ready drive whose name
        /// matches. Drives that are not ready or do not match are passed over, and -1 is returned
        /// when none qualifies.
        /// </summary>
        private long GetAvailableFreeSpace(string expectedDriveName)
        {
            var drives = DriveInfo.GetDrives();
            foreach (var drive in drives)
            {
                if (drive.IsReady && IsSameDrive(drive, expectedDriveName))
                {
                    return drive.AvailableFreeSpace;
                }
            }
            return -1L;
        }

        private bool IsSameDrive(DriveInfo drive, string expectedName)
        {
            // Compares the whole name, ignoring case, against DriveInfo.Name, which is a root such
            // as "C:\", so expectedName must be a root in the same form.
            return string.Equals(drive.Name, expectedName, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
