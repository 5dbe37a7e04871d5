/*
 * Builds one HardDiskSpace from the shared limits and prints the free space of the drive the
 * program runs from. It then prints each threshold and whether it has been reached, for both cases
 * of the open-file flag.
 */
using System;
using MileLor.FreedomFile;
using Minoza.FileAccess;
using Minoza.Foundation.Storage;

namespace HardDiskSpaceExample
{
    /// <summary>
    /// Checks the free space of the drive the program runs from against FreedomHardDiskLimits, with
    /// and without a data file open.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            var space = new HardDiskSpace(FreedomHardDiskLimits.CriticalSpaceAmount, FreedomHardDiskLimits.WarningSpaceAmount, FreedomHardDiskLimits.DefaultFileSize);
            Console.WriteLine("Drive {0}: {1} bytes free", StorageDevice.RunningDevice.Path, space.GetAvailableFreeSpace());
            // The flag is false and then true, so the same four checks run twice and the two cases
            // print one after the other.
            foreach (bool dataFileIsOpened in new[] { false, true })
            {
                Console.WriteLine("Data file open: {0}", dataFileIsOpened);
                Console.WriteLine("  warning at {0} bytes: reached {1}", space.WarningSpaceLeftAmount(dataFileIsOpened), space.HasReachedWarningSpaceValue(dataFileIsOpened));
                Console.WriteLine("  critical at {0} bytes: reached {1}", space.CriticalSpaceLeftAmount(dataFileIsOpened), space.HasReachedCriticalSpaceValue(dataFileIsOpened));
            }
        }
    }
}
