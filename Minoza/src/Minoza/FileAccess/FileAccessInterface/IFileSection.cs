namespace Minoza.FileAccess.FileAccessInterface
{
    /// <summary>
    /// The base for a file section.
    /// </summary>
    public interface IFileSection
    {
        /// <summary>
        /// Determines if the current section is readOnly, meaning it can or can't be modified.
        /// If a section is set as readOnly, the open and save in read write mode must be limited or impossible.
        /// </summary>
        bool IsReadOnly { get; }
    }
}
