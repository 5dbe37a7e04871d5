/*
 * GUIDs that identify X3 file sections. The two setup-section GUIDs are fixed here. The
 * descriptor, data and position GUIDs are read from RAWCycleDataFile on each access, so they match
 * that format's definitions.
 */
using System;
using Minoza.DataAbstraction.RAWCycleDataFile;

namespace Minoza.FileAccess.FreedomFile.X3FileAdapter
{
    /// <summary>
    /// X3 unique sections identifier
    /// </summary>
    public static class X3Guid
    {
        static X3Guid()
        {
            PresenterSetupSection = new Guid("61B2E912-526E-467D-AF4B-33CF08299A12");
            BusinessSetupSection = new Guid("6B0CED33-E956-4804-BD37-2C745E6B3230");
        }

        public static Guid PresenterSetupSection { get; }

        public static Guid BusinessSetupSection { get; }

        public static Guid DataDescriptor => RAWCycleDataFile.DescriptorSection.Guid;

        public static Guid DataSection => RAWCycleDataFile.DataSection.Guid;

        public static Guid PositionSection => RAWCycleDataFile.PositionSection.Guid;
    }
}
