/*
 * Holds developer-only simulation options as one disk-space settings object, serialized as an XML
 * root element, with copying, equality and hashing all resting on that single member.
 */
namespace Minoza.FileAccess.DeveloperSettings
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Settings used by developers to simulate specific scenarios.
    /// </summary>
    [XmlRoot]
    public class DeveloperSettings : ICloneable, IEquatable<DeveloperSettings>
    {
        public HardDiskSpaceSettings TestHardDiskSpaceSettings { get; set; }

        public DeveloperSettings()
        {
            // XmlSerializer also runs this constructor, so a file without this element still
            // yields non-null defaults.
            TestHardDiskSpaceSettings = new HardDiskSpaceSettings();
        }

        public object Clone()
        {
            // Shallow copy: the clone shares the same HardDiskSpaceSettings instance, so property
            // edits show through both objects.
            return this.MemberwiseClone();
        }

        public bool Equals(DeveloperSettings other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // HardDiskSpaceSettings does not override Equals, so this is a reference comparison; a
            // clone equals its source, but two separately built defaults do not.
            return Equals(TestHardDiskSpaceSettings, other.TestHardDiskSpaceSettings);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return Equals((DeveloperSettings)obj);
        }

        public override int GetHashCode()
        {
            // Consistent with Equals: the member's reference hash, or 0 when it is null.
            return TestHardDiskSpaceSettings != null ? TestHardDiskSpaceSettings.GetHashCode() : 0;
        }
    }
}
