namespace Minoza.FileAccess.FreedomFile
{
    using System;

    using BaseUtil.Net.Extensions;

    using Minoza.BusinessCore;
    using Minoza.BusinessCore.Mechanical;
    using Minoza.BusinessCore.Pipeline;
    using Minoza.DataComponent;
    using Minoza.Model;

    /// <summary>
    /// This class contains code that handle too much case switch/if on current sate/placement type that should have been following a unsversal flow in its respective abstraction.
    /// It is also responsible to resolve some commands were our stack is not follow a unsversal flow.
    /// </summary>
    internal class FreedomStackHelper
    {
        /// <summary>
        /// Null until UltrasoundController is set; StartAcquisition, GoToAnalysis and CurrentState
        /// throw NullReferenceException before that.
        /// </summary>
        private IStateMachine _stateMachine;

        private IAcquisitionController _acquisitionController;

        /// <summary>
        /// Null until BusinessCore is set, so ApplyPatchBySettingAnEmptyCollectionConfiguration
        /// needs BusinessCore to be set first.
        /// </summary>
        private IDataPipeline _dataPipeline;

        private readonly RawCycleDataPlacementType _dataPlacementType;

        /// <summary>
        /// Gets the business data area to query data placement type.
        /// </summary>
        internal IDataArea DataArea { get; private set; }

        /// <summary>
        /// Gets the business mechanical to query if the current file type is historical or not.
        /// </summary>
        internal IMechanical Mechanical { get; private set; }

        /// <summary>
        /// Gets the business encoding to query the time encoder.
        /// </summary>
        internal IEncoding Encoding { get; private set; }

        /// <summary>
        /// Gets business data pipeline.
        /// </summary>
        internal IDataPipeline DataPipeline => _dataPipeline;

        /// <summary>
        /// Gets business acquisition controller.
        /// </summary>
        internal IAcquisitionController AcquisitionController => _acquisitionController;

        /// <summary>
        /// Gets current state.
        /// </summary>
        internal State CurrentState => ((IReadOnlyStateMachine)_stateMachine).CurrentState;

        /// <summary>
        /// Gets the current data placement type from business, except in case there no business object available (f.e. during device verification).
        /// </summary>
        internal RawCycleDataPlacementType DataPlacementType
        {
            get
            {
                // Mechanical serves only as a readiness flag. BusinessCore sets it together with
                // Encoding, and Encoding is what the decision reads. While it is null, the value
                // given to the constructor is returned.
                if (Mechanical == null)
                {
                    return _dataPlacementType;
                }

                return IsBusinessDataPlacementTypeHistorical()
                           ? RawCycleDataPlacementType.Historical
                           : RawCycleDataPlacementType.Basic;
            }
        }

        /// <summary>
        /// Sets the ultrasound controller.
        /// </summary>
        internal IUltrasoundController UltrasoundController
        {
            set
            {
                // Checked before any field is written, so a null controller leaves the previous
                // state machine and acquisition controller in place.
                value.ThrowIfNull(nameof(UltrasoundController));
                _stateMachine = value.StateMachine;
                _acquisitionController = value.AcquisitionController;
            }
        }

        /// <summary>
        /// Sets the business core.
        /// </summary>
        internal IBusinessCore BusinessCore
        {
            set
            {
                // Checked before any field is written, so a null business core leaves all four
                // references unchanged.
                value.ThrowIfNull(nameof(BusinessCore));
                _dataPipeline = value.DataPipeline;
                this.Mechanical = value.Mechanical;
                this.Encoding = value.Encoding;
                this.DataArea = value.DataArea;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FreedomStackHelper"/> class.
        /// </summary>
        /// <param name="placementType">Indicates the placement type to use when business is not yet ready to handle this information</param>
        internal FreedomStackHelper(RawCycleDataPlacementType placementType)
        {
            _dataPlacementType = placementType;
        }

        /// <summary>
        /// Switches the stack to state acquisition.
        /// </summary>
        internal void StartAcquisition()
        {
            _stateMachine.StartAcquisition();
        }

        /// <summary>
        /// Switches the stack to state analysis.
        /// </summary>
        internal void GoToAnalysis()
        {
            _stateMachine.GoToAnalysis();
        }

        /// <summary>
        /// Determines if the business is configured to store data placement type as historical or not.
        /// </summary>
        /// <returns>True in case of historical and false otherwise</returns>
        internal bool IsBusinessDataPlacementTypeHistorical()
        {
            // Historical exactly when axis 0 uses the time encoder; any other encoder on that axis
            // counts as Basic. Encoding is null until BusinessCore is set.
            return this.Encoding.InspectionEncoders[EncoderAxis.Axis0].Value == EncoderIdentifier.TimeEncoderIdentifier;
        }

        /// <summary>
        /// Call it each time a new device is set or a user switches from contact to immersion or the contrary.
        /// I case we do not patch when a new device is set, the old device (with no correlations collection created) will be used and business will crash with an exception.
        /// </summary>
        internal void ApplyPatchBySettingAnEmptyCollectionConfiguration()
        {
            // A fresh empty collection replaces whatever configuration the pipeline held for the
            // previous device.
            var collection = _dataPipeline.CreateDataConfigurationCollection();
            _dataPipeline.SetConfigurationCollection(collection);
        }

        /// <summary>
        /// Determines if the current data pipeline state is analysis or acquisition.
        /// </summary>
        /// <param name="errorMessage">Error message to log in case the business is not at the expected state</param>
        /// <param name="currentState">Current state to determine if we are in acquisition or analysis</param>
        /// <returns>True if the state is analysis or acquisition and false otherwise</returns>
        internal bool IsCurrentStateAnalysisOrAcquisition(string errorMessage, State currentState)
        {
            // errorMessage is used only on the failure path; callers should stop the file
            // operation when this returns false.
            switch (currentState)
            {
                case State.Analysis:
                case State.Acquisition:
                    return true;
            }

            // Every state other than Analysis and Acquisition ends here: the error is logged, then
            // the user is notified that file manipulation is not allowed.
            FileAccessHelper.LogAndInvokeDebugErrorMessage(new Exception(errorMessage));
            FileAccessHelper.InvokeFileManipulationNotAllowedInCurrentMode();
            return false;
        }
    }
}
