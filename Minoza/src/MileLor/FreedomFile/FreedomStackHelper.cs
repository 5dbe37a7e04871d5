/*
 * Gives the file-loading code one place to reach the state machine, acquisition controller, data
 * pipeline, mechanical setup and data area. The write-only properties UltrasoundController and
 * BusinessCore fill these from their sources. Each must be set before the members that use its
 * values, such as CurrentState, ChangeState or the pipeline methods. DataPlacementType returns the
 * constructor value until a business core with a mechanical setup is assigned, and after that
 * derives the value from the position encoder.
 */
using System;
using BaseUtil.Net.Extensions;
using Minoza.BusinessCore;
using Minoza.BusinessCore.Mechanical;
using Minoza.BusinessCore.Pipeline;
using Minoza.BusinessCore.Setup.Mechanical;
using Minoza.DataComponent;
using Minoza.FileAccess;
using Minoza.FileAccess.FreedomFile.FreedomFileInterface;
using Minoza.Model;
using Minoza.Model.File;

namespace MileLor.FreedomFile
{
    #region Class FreedomStackHelper

    internal class FreedomStackHelper
    {
        #region Variables

        private IStateMachine _statemachine;
        private IAcquisitionController _acquisitionController;
        private IDataPipeline _dataPipeline;
        private readonly RawCycleDataPlacementType _dataPlacementType;

        #endregion

        #region Properties

        internal IDataArea DataArea { get; private set; }

        internal IMechanical Mechanical { get; private set; }

        internal IDataPipeline DataPipeline
        {
            get { return _dataPipeline; }
        }

        internal IAcquisitionController AcquisitionController
        {
            get { return _acquisitionController; }
        }

        internal State CurrentState
        {
            get { return _statemachine.CurrentState; }
        }

        internal RawCycleDataPlacementType DataPlacementType
        {
            get
            {
                // Until BusinessCore is assigned, or when it supplies no mechanical setup, the
                // value given to the constructor is returned.
                if (Mechanical == null)
                {
                    return _dataPlacementType;
                }
                // A time encoder on the position axis means historical data; any other encoder
                // means reference data.
                return IsBusinessDataPlacementTypeHistorical() ? RawCycleDataPlacementType.HistoricalData : RawCycleDataPlacementType.ReferenceData;
            }
        }

        internal IUltrasoundController UltrasoundController
        {
            set
            {
                value.ThrowIfNull("UltrasoundController");
                _statemachine = value.StateMachine;
                _acquisitionController = value.AcquisitionController;
            }
        }

        internal IBusinessCore BusinessCore
        {
            set
            {
                value.ThrowIfNull("BusinessCore");
                _dataPipeline = value.DataPipeline;
                Mechanical = value.Mechanical;
                DataArea = value.DataArea;
            }
        }

        #endregion

        #region Constructor

        internal FreedomStackHelper(RawCycleDataPlacementType placementType)
        {
            _dataPlacementType = placementType;
        }

        #endregion

        #region Methods

        internal void ChangeState(State state)
        {
            // A change to the state that is already current is skipped, so the state machine sees
            // no transition.
            if (_statemachine.CurrentState != state)
            {
                _statemachine.ChangeState(state);
            }
        }

        internal bool IsBusinessDataPlacementTypeHistorical()
        {
            // Requires Mechanical to be set. DataPlacementType checks this before calling, and any
            // direct caller must check it too.
            return Mechanical.InspectionEncoders[EncoderAxis.Position].Value == EncoderIdentifier.TimeEncoderIdentifier;
        }

        internal void ApplyPatchBySettingAnEmptyCollectionConfiguration()
        {
            // Creates a new collection from the pipeline and installs it without adding anything,
            // replacing the pipeline's current configuration collection.
            var collection = _dataPipeline.CreateDataConfigurationCollection();
            _dataPipeline.SetConfigurationCollection(collection);
        }

        internal bool IsCurrentStateAnalysisOrAcquisition(string errorMessage, State currentState)
        {
            // Only acquisition and analysis modes pass. Any other state logs errorMessage as a
            // debug error, raises the not-allowed notification and returns false.
            switch (currentState)
            {
                case State.AcquisitionMode:
                case State.AnalysisMode:
                    return true;

                default:
                    FileAccessHelper.LogAndInvokeDebugErrorMessage(new Exception(errorMessage));
                    FileAccessHelper.InvokeFileManipulationNotAllowedInCurrentMode();
                    return false;
            }
        }

        #endregion
    }

    #endregion
}
