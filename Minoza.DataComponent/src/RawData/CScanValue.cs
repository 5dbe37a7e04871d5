using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Minoza.DataComponent.RawData
{
    /// <summary>Status flag for the CScan result</summary>
    [Flags]
    public enum StatusFlag
    {
        /// <summary>Ascan Amplitude 16 valid</summary>
        AscansAmplitude16Valid = 0x1,
        /// <summary>Ascan Amplitude Normalized valid</summary>
        AscanAmplitudeNormalizedValid = 0x2,
        /// <summary>Cscans Raw valid</summary>
        CscansRawValid = 0x4,
        /// <summary>Cscans Normalize valid</summary>
        CscansNormalizeValid = 0x8,
    };


    /// <summary>
    /// Structure to define the CScan result from TFM process
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct Cscan
    {
        /// <summary>
        /// Each peaks detected by the hardware have its associated status flag.
        /// The CScan result is the combination of the peak amplitude in two axes for a given group.
        /// </summary>
        [Flags]
        public enum StatusFlag
        {
            /// <summary>No peak detected.</summary>
            NotDetected = 0x1,
            /// <summary>Each peak exceding the ADCmaximum value are saturated.</summary>
            Saturated = 0x2,
            /// <summary>Each peak with no associated Tx (due to multiplexer limitation) have this status.</summary>
            NoSynchro = 0x4,
            /// <summary>The segmentation may remove various sample from a cscan. Due to latency and CScanGate aquisition range, some value may be missing.</summary>
            OutOfRange = 0x8
        };
        
        /// <summary>Status of the peak result.</summary>
        public uint StatusMask;

        /// <summary>Value of the peak</summary>
        public int Peak;

        /// <summary> Position of the peak at the first crossing of AScan's Gate in mm.<para />
        /// The maximum resolution of the Crossing info is the clock period (12.5ns or 80MHz). The maximum resulting resolution is 12.5ns.v1.1/m/s = 0.0153 mm</summary>
        public float AbsolutePositionCrossing;

        /// <summary> Position of the peak in mm.<para />
        /// The maximum resolution of the Crossing info is the clock period (12.5ns or 80MHz). The maximum resulting resolution is 12.5ns.v1.1/m/s = 0.0153 mm</summary>
        public float AbsolutePositionPeak;

        /// <summary> Position of start gate AScan used for calculate this CScanValue<para />
        /// Absolute Sensor Position for the inspection along the "scanning direction"'s position (mm)</summary>
        public float AbsoluteStart;

        /// <summary> Position of end gate AScan used for calculate this CScanValue<para />
        /// Invalid if the synchro is off.</summary>
        public float AbsoluteEnd;
    }
}
