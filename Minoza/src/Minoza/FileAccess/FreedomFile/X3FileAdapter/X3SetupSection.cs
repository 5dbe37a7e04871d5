using Minoza.FileAccess.FileAccessInterface;
using Minoza.BusinessCore.Setup;
using Minoza.FileAccess.FreedomFile.FreedomFileInterface;
using Minoza.Model.Setup;

namespace Minoza.FileAccess.FreedomFile.X3FileAdapter
{
    internal class X3SetupSection : IFreedomSetupSection
    {
        public X3SetupSection()
        {

        }

        /// <summary>
        /// There is no public setter, so this stays false unless set inside the class.
        /// </summary>
        public bool IsReadOnly { get; private set; }

        /// <summary>
        /// Model setup present in the setup section.
        /// </summary>
        public ModelSetup ModelSetup { get; set; }

        /// <summary>
        /// Business setup present in the setup section.
        /// </summary>
        public BusinessSetup BusinessSetup { get; set; }
    }
}
