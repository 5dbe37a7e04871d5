/*
 * Holds the summary shown for a file before it is opened: save time, software version, module,
 * notes, header and channel count. It is filled either by copying another preview or by deriving
 * the values from business and model setups. X3FileAdapter uses the setup-based path when a file
 * has no stored preview.
 */
using System;
using System.Linq;
using BaseUtil.Net.Extensions.Extensions;
using Minoza.FileAccess.FileAccessInterface;
using Minoza.BusinessCore.Setup;
using Minoza.Model.Setup;

namespace Minoza.FileAccess.FreedomFile.X3FileAdapter
{
    [Serializable]
    internal class X3PreviewSection : IFilePreviewSection
    {
        public X3PreviewSection()
        {
        }

        public X3PreviewSection(BusinessSetup businessSetup, ModelSetup modelSetup)
        {
            SetFilePreviewInformation(businessSetup, modelSetup);
        }

        public X3PreviewSection(X3PreviewSection other)
        {
            SetFilePreviewInformation(other);
        }

        public void SetFilePreviewInformation(X3PreviewSection other)
        {
            other.ThrowIfNull();

            IsReadOnly = other.IsReadOnly;
            // Only the ticks are copied, so the copy's Kind is Unspecified whatever the source's
            // Kind was.
            SaveDateTime = new DateTime(other.SaveDateTime.Ticks);
            Version = other.Version;
            Module = other.Module;
            Notes = other.Notes;
            Header = other.Header;
            ChannelQuantity = other.ChannelQuantity;
        }

        /// <summary>
        /// This overload does not change IsReadOnly.
        /// </summary>
        public void SetFilePreviewInformation(BusinessSetup businessSetup, ModelSetup modelSetup)
        {
            // The error is reported and the preview is left as it was.
            if (businessSetup == null || modelSetup == null)
            {
                FileAccessHelper.InvokeFileError(FileErrorType.InvalidSetup, new Exception("Business section or model section is null. It is not possible to generate a preview."));
                return;
            }

            SaveDateTime = modelSetup.GeneralDisplay.SaveDateTime;
            // The four version parts are joined with dots; for example 2, 1, 0 and 15 give
            // 2.1.0.15.
            Version = $"{modelSetup.SoftwareInformation.MajorVersion}.{modelSetup.SoftwareInformation.MinorVersion}.{modelSetup.SoftwareInformation.BuildVersion}.{modelSetup.SoftwareInformation.RevisionVersion}";
            Module = modelSetup.HardwareInformation.ModuleId.ToString();
            Notes = modelSetup.GeneralDisplay.Notes;
            Header = modelSetup.GeneralDisplay.Header;
            // The channel count is the total number of context setups summed over all context
            // groups.
            ChannelQuantity = businessSetup.ContextGroupSetups.Sum(c => c.ContextSetups.Count);
        }

        /// <summary>
        /// Within this class, it is set only by copying another preview.
        /// </summary>
        public bool IsReadOnly { get; set; }

        public DateTime SaveDateTime { get; set; }

        public string Version { get; set; }

        public string Module { get; set; }

        public string Notes { get; set; }

        public string Header { get; set; }

        public int ChannelQuantity { get; set; }
    }
}
