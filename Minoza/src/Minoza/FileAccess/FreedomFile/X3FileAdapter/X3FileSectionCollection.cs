/*
 * Returns the collection's first section whose runtime type is exactly X3PreviewSection, ignoring
 * subclasses, or null when there is none.
 */
using System.Linq;
using Minoza.FileAccess.FileAccessInterface;
using Minoza.FileAccess.FreedomFile.FreedomFileInterface;

namespace Minoza.FileAccess.FreedomFile.X3FileAdapter
{
    #region Class X3FileSectionCollection

    internal class X3FileSectionCollection : FreedomFileSectionCollectionBase
    {
        #region Public methods

        public override IFilePreviewSection FindPreviewSection()
        {
            return (IFilePreviewSection)FileSectionList.FirstOrDefault(x => x.GetType() == typeof(X3PreviewSection));
        }

        #endregion
    }

    #endregion
}
