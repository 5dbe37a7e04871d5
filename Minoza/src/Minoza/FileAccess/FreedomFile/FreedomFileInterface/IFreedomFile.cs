/*
 * A disposable IFile whose sections can be searched for setup, data and preview parts.
 */
using System;
using Minoza.FileAccess.FileAccessInterface;

namespace Minoza.FileAccess.FreedomFile.FreedomFileInterface
{
    /// <summary>
    /// Freedom file interface.
    /// </summary>
    public interface IFreedomFile : IFile, IDisposable
    {
        IFreedomFileSectionCollection FreedomSections { get; }
    }
}
