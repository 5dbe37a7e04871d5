/*
 * A section collection with direct lookups for a file's setup, data and preview sections.
 */
using Minoza.FileAccess.FileAccessInterface;

namespace Minoza.FileAccess.FreedomFile.FreedomFileInterface
{
    public interface IFreedomFileSectionCollection : IFileSectionCollection
    {
        IFreedomSetupSection FindSetupSection();
        IDataSection FindDataSection();
        IFilePreviewSection FindPreviewSection();
    }
}
