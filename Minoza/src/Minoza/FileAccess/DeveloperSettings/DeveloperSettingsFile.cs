/*
 * Keeps one process-wide DeveloperSettings in Current, backed by an XML file named after the
 * executing assembly and placed in the running directory. The static constructor resolves the path
 * and loads the file or defaults. Only if the file already exists does it then watch it so that
 * outside edits replace Current. SaveCurrent writes Current back to that path, while
 * ResetCurrentToDefault changes memory only.
 */
namespace Minoza.FileAccess.DeveloperSettings
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Xml.Serialization;

    using Minoza.Foundation;

    internal static class DeveloperSettingsFile
    {
        private const string Extension = ".developpersettings";

        private static readonly FileSystemWatcher _watcher;

        private static readonly string FilePathName;

        /// <summary>
        /// Load, reload and reset replace this reference instead of mutating it, so callers holding
        /// an earlier instance keep the old values.
        /// </summary>
        public static DeveloperSettings Current;

        static DeveloperSettingsFile()
        {
            FilePathName = GetFilePath();

            LoadCurrent();

            // With no file at startup no watcher exists, so a file written later, even by
            // SaveCurrent, is only read by an explicit LoadCurrent.
            if (File.Exists(FilePathName))
            {
                _watcher = new FileSystemWatcher();
                _watcher.Path = Path.GetDirectoryName(FilePathName);
                _watcher.Filter = Path.GetFileName(FilePathName);
                _watcher.Changed += DeveloperSettingsFileChanged;
                _watcher.EnableRaisingEvents = true;
            }
        }

        public static void LoadCurrent()
        {
            Current = ReadOrDefault(FilePathName);
        }

        public static void SaveCurrent()
        {
            Write(FilePathName, Current);
        }

        internal static void ResetCurrentToDefault()
        {
            Current = CreateDefault();
        }

        private static string GetFilePath()
        {
            string executableName = Assembly.GetExecutingAssembly().GetName().Name;
            // For an assembly named App this yields <running directory>\App.developpersettings.
            return Path.Combine(DirectoryHelper.GetRunningDirectory(), $"{executableName}{Extension}");
        }

        internal static DeveloperSettings CreateDefault()
        {
            return new DeveloperSettings();
        }

        private static DeveloperSettings ReadOrDefault(string path)
        {
            if (!File.Exists(path))
            {
                return CreateDefault();
            }

            // XmlSerializer reports malformed or outdated XML as InvalidOperationException, which
            // falls back to defaults; I/O errors are not caught and surface as a type
            // initialization failure.
            try
            {
                return Read(path);
            }
            catch (InvalidOperationException)
            {
                return CreateDefault();
                // It is normal that during development we change the structure of the
                // xml and break the old file; in this case we create a new one with default engineering settings
            }
        }

        private static DeveloperSettings Read(string path)
        {
            using (var streamReader = new StreamReader(path))
            {
                var serializer = new XmlSerializer(typeof(DeveloperSettings));
                return (DeveloperSettings)serializer.Deserialize(streamReader);
            }
        }

        private static void Write(string path, DeveloperSettings settings)
        {
            using (var streamWriter = new StreamWriter(path))
            {
                var serializer = new XmlSerializer(typeof(DeveloperSettings));
                serializer.Serialize(streamWriter, settings);
            }
        }

        private static void DeveloperSettingsFileChanged(object sender, FileSystemEventArgs e)
        {
            try
            {
                // Changed can fire while the writer still holds the file; failures are swallowed
                // so Current keeps its last good value until a later event succeeds.
                Current = Read(FilePathName);
            }
            catch (Exception)
            {
            }
        }
    }
}
