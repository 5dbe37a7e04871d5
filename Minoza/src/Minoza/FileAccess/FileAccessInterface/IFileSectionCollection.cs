/*
 * Enumerable file sections, with a lookup that returns a section by requested type.
 */
using System.Collections.Generic;

namespace Minoza.FileAccess.FileAccessInterface
{
    public interface IFileSectionCollection : IEnumerable<IFileSection>
    {
        T FindSection<T>();
    }
}
