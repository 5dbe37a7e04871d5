/*
 * Reads typed values from an INI file through the Windows GetPrivateProfileStringW call. The
 * constructor requires the file to exist, and every read goes back to the file with no caching.
 * Strings are returned as read, and numbers and booleans are parsed from them, so an absent or
 * empty value ends in an IOException.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Minoza.FileAccess 
{
    #region Class IniFile
    internal class IniFile
    {
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileStringW([In]string section,[In]string key, [In]string defaultValue, 
            [Out] StringBuilder value, [In]int size, [In]string filePath);

        /// <summary>
        /// Buffer size in characters for one value; the API truncates longer values.
        /// </summary>
        public const int Capacity = 512;
        public string IniPath { get; private set; }

        public IniFile(string iniFile)
        {
            if(!File.Exists(iniFile))
                throw new FileNotFoundException("Ini file not found", iniFile);
            
            IniPath = iniFile;
        }

        public string ReadString(String section, String key)
        {
            return InternalReadValue(section, key, IniPath);
        }

        public long ReadLong(String section, String key)
        {
            // Convert.ToInt64 throws FormatException for non-numeric text and OverflowException
            // for values outside the long range.
            return Convert.ToInt64(InternalReadValue(section, key, IniPath));
        }

        public bool ReadBool(String section, String key)
        {
            // Convert.ToBoolean accepts only "True" or "False", ignoring case and surrounding
            // spaces; text such as "1" throws FormatException.
            return Convert.ToBoolean(InternalReadValue(section, key, IniPath));
        }

        public bool KeyExists(String section, String key)
        {
            // An absent key or an empty value reads as zero length from the API, which makes the
            // reader throw; that answers false.
            try
            {
                string val = InternalReadValue(section, key, IniPath);
                return val.Length > 0;
            }
            catch (IOException)
            {
                return false;
            }
        }

        static string InternalReadValue(string section, string key, string filePath, string defaultValue = "")
        {
            var returnValue = new StringBuilder(Capacity);
            // A zero character count is turned into an IOException. Because the default is empty,
            // the API returns zero for an absent or empty value. With SetLastError set, the
            // Win32Exception picks up the last recorded Windows error for the message.
            if (GetPrivateProfileStringW(section, key, defaultValue, returnValue, returnValue.Capacity, filePath) == 0)
            {
                Win32Exception w32Ex = new Win32Exception();
                throw new IOException(String.Format("IniFile: error reading [{0}].{1} in file {2} : {3}",
                     section,key,filePath, w32Ex.Message));
            }
            return returnValue.ToString();
        }

        public static string DefaultIniForExecutingAssembly()
        {
            var exeFilePath = Path.GetFullPath(Assembly.GetExecutingAssembly().Location);
            // Example: an executing assembly at dir\Tool.dll gives dir\Tool.ini. The executing
            // assembly is the one that contains this code.
            return Path.Combine(Path.GetDirectoryName(exeFilePath),Path.GetFileNameWithoutExtension(exeFilePath)) + ".ini";
        }
    }
    #endregion
}
