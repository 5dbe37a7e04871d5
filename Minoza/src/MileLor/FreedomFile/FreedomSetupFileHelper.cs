/*
 * Loads, checks, applies and saves setups made of a business part and a controller (model) part.
 * Extraction asks the business core and the ultrasound controller each for its part and joins them
 * into a File.Setup. Validation and application go through the same two objects and write problems
 * or adjustments into a shared OpenResult. A setup is applied inside an acquisition scope and a
 * property-changed scope, with the business part first. Saving writes the setup into a format
 * handler's setup and preview sections, and records the last loaded file unless it is the default
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseUtil.Net.Extensions;
using BaseUtil.Net.Utilities;
using Minoza.BusinessCore;
using Minoza.BusinessCore.Setup;
using Minoza.FileAccess;
using Minoza.FileAccess.FreedomFile.FreedomFileInterface;
using Minoza.FileAccess.FreedomFile.X3FileAdapter;
using Minoza.Foundation.Storage;
using Minoza.Model;
using Minoza.Model.File;
using Minoza.Model.Setup;
using Minoza.Model.Tool.Converter;
using X3.PreviewFileSectionNamespace.Interface;
using File = Minoza.FileAccess.File;
using ValidationType = Minoza.Model.Validation.ValidationType;
using BusinessValidationType = Minoza.Model.Validation.BusinessValidationType;


namespace MileLor.FreedomFile
{
    #region Class FreedomSetupFileHelper
    internal class FreedomSetupFileHelper
    {
        #region Variables
        private IUltrasoundController _ultrasoundController;
        private IBusinessCore _businessCore;
        private IAcquisitionController _acquisitionController;
        private readonly string _defaultFileName;
        #endregion

        #region Constructor
        /// <summary>
        /// Either controller may be null here and supplied later through the setters. The
        /// acquisition controller comes from the ultrasound controller, so a null ultrasound
        /// controller leaves it null until SetUltrasoundController runs.
        /// </summary>
        internal FreedomSetupFileHelper(IUltrasoundController ultrasoundController, IBusinessCore businessCore, string defaultFileName)
        {
            _ultrasoundController = ultrasoundController;
            _acquisitionController = ultrasoundController?.AcquisitionController;
            _businessCore = businessCore;
            _defaultFileName = defaultFileName;
        }
        #endregion

        #region Methods
        internal void SetUltrasoundController(IUltrasoundController ultrasoundController)
        {
            ultrasoundController.ThrowIfNull("ultrasoundController");
            _ultrasoundController = ultrasoundController;
            // The acquisition controller follows the ultrasound controller, as in the constructor.
            _acquisitionController = ultrasoundController.AcquisitionController;
        }

        internal void SetBusinessCore(IBusinessCore businessCore)
        {
            businessCore.ThrowIfNull();
            _businessCore = businessCore;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Set only by ExtractCurrentSetup, from the controller's display file name; it stays null
        /// until that method runs.
        /// </summary>
        internal string LocalSetupName { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// This method extracts the complete setup from the business and the presenter.
        /// </summary>
        /// <returns></returns>
        internal File.Setup ExtractCompleteSetup()
        {
            return new File.Setup(_businessCore.ExtractSetup(), _ultrasoundController.ExtractSetup());
        }

        /// <summary>
        /// Fills openResult and returns true only when the section exists, both parts are present,
        /// and no business, presenter or open error is recorded, including errors the caller added
        /// earlier. A null section flags both parts and stops. A single missing part is flagged,
        /// but the part that is present is still validated, so its findings are reported as well.
        /// </summary>
        private bool ValidateSetup(IFreedomSetupSection freedomSetupSection, OpenResult openResult)
        {
            if (freedomSetupSection == null)
            {
                openResult.BusinessValidation.Add(BusinessValidationType.SetupFoundationForBusinessToInitialize);
                openResult.PresenterValidation.Add(ValidationType.BothBusinessAndControllerSetup);
                return false;
            }

            if (freedomSetupSection.BusinessSetup == null)
            {
                openResult.BusinessValidation.Add(BusinessValidationType.SetupFoundationForBusinessToInitialize);
            }

            if (freedomSetupSection.ModelSetup == null)
            {
                openResult.PresenterValidation.Add(ValidationType.BothBusinessAndControllerSetup);
            }

            if (freedomSetupSection.BusinessSetup == null && freedomSetupSection.ModelSetup == null)
            {
                return false;
            }

            if (freedomSetupSection.BusinessSetup != null)
            {
                var resultValidations = _businessCore.ValidateSetup(freedomSetupSection.BusinessSetup);
                foreach (var validation in resultValidations)
                {
                    // Business findings are converted to the model's validation enum and appended
                    // to the list.
                    openResult.BusinessValidation.Add(ModelEnumsConverter.ValidationTypeConverter.Convert(validation));
                }
            }

            if (freedomSetupSection.ModelSetup != null)
            {
                // This is an assignment, not an append: the controller's list replaces any
                // presenter entries openResult already held.
                openResult.PresenterValidation = _ultrasoundController.ValidateSetup(freedomSetupSection.ModelSetup);
            }

            // Example: a section with both parts, no business findings and an empty controller
            // list still returns false if the caller already added ManipulationNotAllowed to
            // OpenError.
            return !(openResult.BusinessValidation.Any() || openResult.PresenterValidation.Any() || openResult.OpenError.Any());
        }

        internal File.Setup ExtractCurrentSetup()
        {
            // Reads the live state and records the controller's current file name in
            // LocalSetupName, then returns a new Setup built from the same two parts.
            var currentSetup = ExtractCompleteSetup();
            LocalSetupName = _ultrasoundController.DisplaySettings.FileName.Value;
            return new File.Setup(currentSetup.Business, currentSetup.Model);
        }

        internal void ApplySetupSection(IFreedomSetupSection freedomSetupSection, OpenResult currentResults)
        {
            // Wraps the section's two parts in a Setup and applies them under the acquisition and
            // notification scopes; null parts are skipped further down.
            ApplySetupWithScopes(new File.Setup(freedomSetupSection.BusinessSetup, freedomSetupSection.ModelSetup), currentResults);
        }

        internal void GetOpenResultsAndInvokeNotificationInCaseOfError(OpenResult openResult, IFreedomSetupSection setupSection)
        {
            // The notification is raised only when validation fails; the filled openResult stays
            // with the caller in both cases.
            if (!ValidateSetup(setupSection, openResult))
            {
                FileAccessHelper.LogAndInvokeInvalidSetupNotification(openResult);
            }
        }

        internal File.Setup ExtractCurrentSetupAndUpdateSetupSection(IFreedomFile formatHandler, File.Setup setupToSave)
        {
            // A setup passed in by the caller takes priority; otherwise the live state is
            // extracted.
            var setup = setupToSave ?? ExtractCompleteSetup();

            // update current setup
            var setupSection = formatHandler.FreedomSections.FindSetupSection();
            // Writes into the handler's in-memory setup section. The returned setup is the one
            // just written, so the caller can pass it on, for example to UpdatePreviewSection.
            setupSection.BusinessSetup = setup.Business;
            setupSection.ModelSetup = setup.Model;

            return setup;
        }

        internal bool FileContainDataSectionAndDescriptor(string filePath, OpenResult openResult)
        {
            var setupFile = new File();
            // Only the presence of a data section is checked; a missing one is recorded as
            // EmptyDataSection.
            if (!setupFile.FileContainDataSection(filePath))
            {
                openResult.OpenError.Add(FileErrorType.EmptyDataSection);
                return false;
            }


            return true;
        }

	    internal void UpdatePreviewSection(File.Setup setup, IFreedomFile formatHandler)
	    {
		    // The explicit cast requires the handler's preview section to be an X3PreviewSection;
		    // any other type throws InvalidCastException.
		    var setupPreviewSection = (X3PreviewSection)formatHandler.FreedomSections.FindPreviewSection();
		    setupPreviewSection.SetFilePreviewInformation(setup.Business, setup.Model);
	    }

        internal void SaveLastSetupInformation(OpenResult openResult, string fullPath, string fileName)
        {
            // Nothing is recorded when any business or presenter validation entry exists; open
            // errors are not checked here.
            if (!openResult.BusinessValidation.Any() && !openResult.PresenterValidation.Any())
            {
                var lastSetupFilePath = System.IO.Path.Combine(fullPath, fileName);
                // Uses an exact, case-sensitive comparison with the default name given to the
                // constructor. Loading the default setup deletes the stored last-setup record
                // instead of pointing it at the default file.
                if (IsDefaultSetup(fileName))
                {
                    File.TryDeleteFile(File.GetLastSetupInformationFilePath(_ultrasoundController.StorageController.StorageLocations.GetSetupStorageLocation().FullPath));
                }
                else
                {
                    // Stores the combined folder and file name, tagged with LocationTypes.Network
                    // as text, under the controller's setup storage folder.
                    File.SaveSetupInformation(_ultrasoundController.StorageController.StorageLocations.GetSetupStorageLocation().FullPath, lastSetupFilePath, LocationTypes.Network.ToString());
                }
            }
        }
        #endregion

        #region Private methods

        private void ApplySetupWithScopes(File.Setup setup, OpenResult currentResult)
        {
            // Nested using blocks dispose in reverse order, so the property-changed scope ends
            // before the acquisition scope ends.
            using (_acquisitionController.GetStopStartAcquisitionScope())
            {
                using (NotificationLockProvider.Instance.GetDisablePropertyChangedScope())
                {
                    ApplySetupSection(setup.Business, setup.Model, currentResult);
                }
            }
        }

        private void ApplySetupSection(BusinessSetup businessSetup, ModelSetup modelSetup, OpenResult currentResults)
        {
            if (businessSetup != null)
            {
                // reminder! must always be applied first
                HashSet<AdjustmentType> adjustments;
                // The business setup is applied inside the controller's detach/attach scope; its
                // adjustments are collected there and reported after the scope closes.
                using (_ultrasoundController.GetDetachAttachBusinessScope())
                {
                    adjustments = _businessCore.ApplySetup(businessSetup);
                }
                foreach (var adjustment in adjustments)
                {
                    // Adjustments are converted and appended, so business adjustments already in
                    // currentResults are kept.
                    currentResults.BusinessAdjustment.Add(ModelEnumsConverter.AdjustmentTypeTypeConverter.Convert(adjustment));
                }
            }
            if (modelSetup != null)
            {
                // This is an assignment, so it replaces any presenter adjustments in
                // currentResults. A null part is skipped, so a setup with only one part applies
                // just that part.
                currentResults.PresenterAdjustment = _ultrasoundController.ApplySetup(modelSetup);
            }
        }

        private bool IsDefaultSetup(string setupName)
        {
            return setupName == _defaultFileName;
        }
        #endregion

    }
    #endregion
}
