/*
 * A setup section holding a model setup and a business setup, both readable and replaceable.
 */
using Minoza.FileAccess.FileAccessInterface;
using Minoza.BusinessCore.Setup;
using Minoza.Model.Setup;

namespace Minoza.FileAccess.FreedomFile.FreedomFileInterface
{
    public interface IFreedomSetupSection : IFileSection
    {
        ModelSetup ModelSetup { get; set; }
        BusinessSetup BusinessSetup { get; set; }
    }
}
