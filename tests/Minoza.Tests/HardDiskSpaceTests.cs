/*
 * Checks HardDiskSpace, built from critical and warning thresholds and a data file size, against
 * the running drive and against fixed numbers. An open data file lowers both thresholds by the
 * file size, floored at zero, and negative constructor arguments are rejected naming the argument.
 */
using System;
using MileLor.FreedomFile;
using Minoza.FileAccess;
using Xunit;

namespace Minoza.Tests
{
    public class HardDiskSpaceTests
    {
        [Fact]
        public void ChecksTheRunningDriveAgainstTheThresholds()
        {
            var space = new HardDiskSpace(FreedomHardDiskLimits.CriticalSpaceAmount, FreedomHardDiskLimits.WarningSpaceAmount, FreedomHardDiskLimits.DefaultFileSize);
            // Needs the drive the tests run from to have some free space.
            Assert.True(space.GetAvailableFreeSpace() > 0);

            // The drive's real free space lies between no threshold and the largest one.
            var bounds = new HardDiskSpace(0L, long.MaxValue, long.MaxValue);
            Assert.False(bounds.HasReachedCriticalSpaceValue(false));
            Assert.True(bounds.HasReachedWarningSpaceValue(false));
            // An open data file lowers the warning threshold to zero.
            Assert.False(bounds.HasReachedWarningSpaceValue(true));
        }

        [Theory]
        [InlineData(false, 300L, 1000L, 2000L)]
        [InlineData(true, 300L, 700L, 1700L)]
        [InlineData(true, 1200L, 0L, 800L)]
        public void AnOpenDataFileLowersEachThresholdByTheFileSizeDownToZero(bool dataFileIsOpened, long fileSize, long critical, long warning)
        {
            // Tracing the rows: a closed file keeps 1000 and 2000. Open with 300 gives 700 and
            // 1700. Open with 1200 gives 1000 - 1200 floored to 0, and 2000 - 1200 = 800.
            var space = new HardDiskSpace(1000L, 2000L, fileSize);

            Assert.Equal(critical, space.CriticalSpaceLeftAmount(dataFileIsOpened));
            Assert.Equal(warning, space.WarningSpaceLeftAmount(dataFileIsOpened));
        }

        [Theory]
        [InlineData(-1L, 0L, 0L, "criticalSpaceAmount")]
        [InlineData(0L, -1L, 0L, "warningSpaceAmount")]
        [InlineData(0L, 0L, -1L, "defaultFileSize")]
        public void RejectsNegativeAmounts(long critical, long warning, long fileSize, string parameter)
        {
            // Each row makes one argument -1 and the others 0, so zero is accepted and ParamName
            // names the negative one.
            var exception = Assert.Throws<ArgumentException>(() => new HardDiskSpace(critical, warning, fileSize));
            Assert.Equal(parameter, exception.ParamName);
        }
    }
}
