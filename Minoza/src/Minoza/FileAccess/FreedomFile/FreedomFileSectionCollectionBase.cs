/*
 * Keeps a file's sections in one list, in the order they were added, and looks sections up in that
 * list. The generic lookup matches by interface name and returns the first match. The setup and
 * data lookups match one exact X3 adapter type each and return null when none is present.
 * Subclasses supply the preview lookup. Both enumerators walk the same list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Minoza.FileAccess.FileAccessInterface;
using Minoza.FileAccess.FreedomFile.FreedomFileInterface;

namespace Minoza.FileAccess.FreedomFile
{
    #region Class FreedomFileSectionCollectionBase

    internal abstract class FreedomFileSectionCollectionBase : IFreedomFileSectionCollection
    {
        #region Properties

        /// <summary>
        /// The list is mutable from outside, and every lookup returns the earliest matching entry,
        /// so insertion order decides which duplicate wins.
        /// </summary>
        public List<IFileSection> FileSectionList { get; }

        #endregion

        #region Constructor

        internal FreedomFileSectionCollectionBase()
        {
            FileSectionList = new List<IFileSection>();
        }

        #endregion

        #region Public methods

        public IEnumerator<IFileSection> GetEnumerator()
        {
            return FileSectionList.GetEnumerator();
        }

        /// <summary>
        /// Returns the first section implementing T, or default when none does.
        /// </summary>
        public T FindSection<T>()
        {
            var selectedSections = new List<T>();
            foreach (var fileSection in FileSectionList)
            {
                var underlyingSystemType = fileSection.GetType().UnderlyingSystemType;
                try
                {
                    // GetInterfaceMap only succeeds when the section implements T, and then the
                    // two names are compared as plain strings.
                    var fileSectionType = underlyingSystemType.GetInterfaceMap(typeof(T)).InterfaceType.Name;
                    var selectedType = typeof(T).Name;
                    if (fileSectionType == selectedType)
                    {
                        selectedSections.Add((T)fileSection);
                    }
                }
                // underlyingSystem.GetInterfaceMap can throw an exception
                catch (Exception ex)
                {
                    // GetInterfaceMap throws ArgumentException, in any UI language, when the type
                    // does not implement T; that is treated as "no match" and anything else is
                    // rethrown.
                    if (!(ex is ArgumentException))
                    {
                        throw;
                    }
                }
            }
            // default(T) is null when T is an interface, so callers must handle a null result just
            // as they do for the setup and data lookups.
            if (!selectedSections.Any())
            {
                return default(T);
            }
            return selectedSections.First();
        }

        /// <summary>
        /// Each derived collection decides which concrete preview section type to return.
        /// </summary>
        public abstract IFilePreviewSection FindPreviewSection();

        public IFreedomSetupSection FindSetupSection()
        {
            // Exact type match, so subclasses of the X3 setup section are not found.
            var setupSection = FileSectionList.Where(x => x.GetType() == typeof(X3FileAdapter.X3SetupSection)).ToList();
            if (!setupSection.Any()) { return null; }
            return (IFreedomSetupSection)setupSection.First();
        }

        public IDataSection FindDataSection()
        {
            // Like the setup lookup, this compares exact types, so a class derived from
            // X3DataSection gives null here.
            var dataSection = FileSectionList.Where(x => x.GetType() == typeof(X3FileAdapter.X3DataSection)).ToList();
            if (!dataSection.Any()) { return null; }
            return (IDataSection)dataSection.First();
        }
        #endregion

        #region Private methods
        IEnumerator IEnumerable.GetEnumerator()
        {
            return FileSectionList.GetEnumerator();
        }
        #endregion
    }

    #endregion
}
