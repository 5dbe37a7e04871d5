/*
 * Checks whether a setup file can be loaded and keeps what the check found for the load that
 * follows. GenerateOpenResult clears the previous state and runs the location, mode, existence and
 * format checks in turn. It then reads the setup section through the handler chosen by file
 * extension and validates it through FreedomSetupFileHelper. The checks do not stop at the first
 * failure, so one OpenResult can carry several errors. FormatHandler, FullPath and SetupSection
 * hold the last call's values for the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BaseUtil.Net.Extensions;
using Minoza.BusinessCore;
using Minoza.FileAccess;
using Minoza.FileAccess.FreedomFile.FreedomFileInterface;
using Minoza.Foundation.Storage;
using Minoza.Model;
using Minoza.Model.File;
using X2ToPresenter;
using X3.PreviewFileSectionNamespace.Interface;

namespace MileLor.FreedomFile
{
    #region Class LoadSetupPreconditionBuilder

    internal class LoadSetupPreconditionBuilder
    {
        #region Variables

        private readonly FreedomStackHelper _freedomStackHelper;
        private readonly FreedomSetupFileHelper _freedomSetupFileHelper;
        /// <summary>
        /// Keyed by file extension in the form Path.GetExtension returns it, with its leading dot.
        /// </summary>
        private readonly Dictionary<string, IFreedomFile> _formatHandlers;
	    private OpenResult _openResult;

        #endregion


	    #region Properties

        internal IFreedomSetupSection SetupSection { get; private set; }

        internal string FullPath { get; private set; }

        internal IFreedomFile FormatHandler { get; private set; }

        internal bool ResultsAreValid
        {
            // Reflects the result of the last GenerateOpenResult call, or the empty result created
            // at construction.
            get { return !_openResult.AnyValidation; }
        }

        #endregion

		#region Constructor

		internal LoadSetupPreconditionBuilder(FreedomStackHelper freedomStackHelper, Dictionary<string, IFreedomFile> formatHandlers,
			FreedomSetupFileHelper freedomSetupFileHelper)
        {
            freedomStackHelper.ThrowIfNull("freedomStackHelper");
            freedomSetupFileHelper.ThrowIfNull("freedomSetupFileHelper");
            formatHandlers.ThrowIfNull("formatHandlers");
            _freedomStackHelper = freedomStackHelper;
            _freedomSetupFileHelper = freedomSetupFileHelper;
            _formatHandlers = formatHandlers;
            // Reset creates a fresh empty OpenResult, so ResultsAreValid can be read before any
            // load.
            Reset();
        }

        #endregion

        #region Internal methods

        internal OpenResult GenerateOpenResult(IStorageLocation sourceLocation, string fileName, LocationTypes locationTypeWanted)
        {
            // Reset runs before the argument checks, so even a call that throws leaves no values
            // from an earlier call.
            Reset();

            fileName.ThrowIfNull("fileName");
            locationTypeWanted.ThrowIfNull("locationTypeWanted");
            sourceLocation.ThrowIfNull("sourceLocation");

            FileAccessHelper.ValidateLocationType(locationTypeWanted, sourceLocation, _openResult);
            var currentState = _freedomStackHelper.CurrentState;

            // A mode other than acquisition or analysis is recorded as an error, but the steps
            // below still run.
            if (!_freedomStackHelper.IsCurrentStateAnalysisOrAcquisition($"It is not possible to load a setup into current mode :  {currentState}", currentState))
            {
                _openResult.OpenError.Add(FileErrorType.ManipulationNotAllowed);
            }

            string fullPath;
            // fullPath is taken from the helper even when the file is missing, and it is stored in
            // FullPath as it is.
            if (!FileAccessHelper.BuildFullPathAndEnsureFileExists(sourceLocation, fileName, out fullPath))
            {
                FileAccessHelper.InvokeFileError(FileErrorType.FileDoesNotExist);
                _openResult.OpenError.Add(FileErrorType.FileDoesNotExist);
            }

            FullPath = fullPath;
            // Example: "name.ext" looks up ".ext", and a name without an extension looks up the
            // empty string.
            var fileExtension = Path.GetExtension(fileName) ?? string.Empty;
            if (!_formatHandlers.ContainsKey(fileExtension))
            {
                _openResult.OpenError.Add(FileErrorType.UnsupportedType);
            }

            else
            {
                FormatHandler = _formatHandlers[fileExtension];
                try
                {
                    // ReadSetupSection loads the section into the handler, and FindSetupSection
                    // then returns it. Validation fills _openResult and may raise the
                    // invalid-setup notification.
                    FormatHandler.ReadSetupSection(FullPath);
                    SetupSection = FormatHandler.FreedomSections.FindSetupSection();
                    _freedomSetupFileHelper.GetOpenResultsAndInvokeNotificationInCaseOfError(_openResult, SetupSection);
                }
                catch(Exception e)
                {
                    // Any exception from reading or validating becomes an OpenError and is logged
                    // with its message and stack trace; SetupSection can be left null.
                    _openResult.OpenError.Add(FileErrorType.OpenError);
                    FileAccessHelper.DiagnosticInstance.Logger.LogError("The following error happened while trying to read setup : " + $"{e.Message}, the related call stack is  : {e.StackTrace}", "GenerateOpenResult");
                }

            }

            return _openResult;
        }

        #endregion

        #region Private methods

        private void Reset()
        {
            FormatHandler = null;
            FullPath = null;
            SetupSection = null;
            _openResult = FileAccessHelper.GetEmptyOpenResults();
        }

        #endregion
    }

    #endregion
}
