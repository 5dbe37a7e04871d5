namespace Minoza.Foundation
{
    using System;

    public static class DirectoryHelper
    {
        /// <summary>
        /// The folder the running program was started from.
        /// </summary>
        public static string GetRunningDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
