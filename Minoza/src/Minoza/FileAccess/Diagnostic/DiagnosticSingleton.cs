/*
 * Creates one shared Diagnostic at type initialization and offers an error helper that joins a
 * message, the exception text and its stack trace, then writes the result to Trace and to the
 * logger.
 */
namespace Minoza.FileAccess.Diagnostic
{
    using System;

    using Minoza.DiagnosticFoundation;

    internal static class DiagnosticSingleton
    {
        /// <summary>
        /// This instance is used to log errors.
        /// </summary>
        public static Minoza.DiagnosticFoundation.Diagnostic Instance { get; }

        static DiagnosticSingleton()
        {
            Instance = new Minoza.DiagnosticFoundation.Diagnostic();
        }

        internal static void LogError(string message, Exception e)
        {
            string logMessage = string.Format("{0}.\n Error is {1}.\nStackTrace is {2}.", message, e.Message, e.StackTrace);
            System.Diagnostics.Trace.WriteLine(logMessage);
            var logger = Instance.Logger;
            // Trace output still happens when Logger is null.
            logger?.LogError(logMessage, nameof(LogError));
        }
    }
}
