/*
 * Finds the preview section as the first section whose runtime type is exactly
 * X2ToX3PreviewSection, ignoring derived types, and returns null when there is none.
 */
using System.Linq;
using Minoza.FileAccess.FileAccessInterface;
using Minoza.FileAccess.FreedomFile.FreedomFileInterface;

namespace Minoza.FileAccess.FreedomFile.X2ToX3Adapter
{
    #region Class X2ToX3FileSectionCollection

    internal class X2ToX3FileSectionCollection : FreedomFileSectionCollectionBase
    {

        #region Public methods
        public override IFilePreviewSection FindPreviewSection()
        {
            return (IFilePreviewSection)FileSectionList.FirstOrDefault(x => x.GetType() == typeof(X2ToX3PreviewSection));
        }

        #endregion
    }

    #endregion
}
