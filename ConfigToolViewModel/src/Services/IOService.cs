/*
 * Lets the user pick a text file through a save dialog and writes the given text to it, replacing
 * any existing content; cancelling or closing the dialog writes nothing.
 */
using Microsoft.Win32;
using System;
using System.IO;

namespace ConfigToolViewModel.Services
{
    public static class IOService
    {
        private static SaveFileDialog saveFileDialog;

        public static void Save(string text)
        {
            // The dialog is built once and kept, so later calls reopen it with the file name from
            // the previous call rather than a fresh timestamped one.
            if(saveFileDialog == null)
            {
                saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = "txt";
                saveFileDialog.FileName = "ConfigToolLogs_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss tt");
                saveFileDialog.Filter = "Log file| *.txt";
                saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
                saveFileDialog.Title = "Saving ConfigToolLogs";
            }

            bool? result = saveFileDialog.ShowDialog();
            if (result == true)
            {
                File.WriteAllText(saveFileDialog.FileName, text);
            }
        }
    }
}
