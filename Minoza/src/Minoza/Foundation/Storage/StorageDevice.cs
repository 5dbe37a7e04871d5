namespace Minoza.Foundation.Storage
{
    /// <summary>
    /// A storage device, named by its path in the form DriveInfo.Name gives ("C:\" on Windows,
    /// the mount root "/" on Linux).
    /// </summary>
    public class StorageDevice
    {
        /// <summary>
        /// The device the running program was started from.
        /// </summary>
        public static StorageDevice RunningDevice { get; } =
            new StorageDevice(System.IO.Path.GetPathRoot(DirectoryHelper.GetRunningDirectory()));

        public string Path { get; }

        private StorageDevice(string path)
        {
            Path = path;
        }
    }
}
