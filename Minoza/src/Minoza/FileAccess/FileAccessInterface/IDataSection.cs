/*
 * A file section that also exposes a name alongside its read-only flag.
 */
namespace Minoza.FileAccess.FileAccessInterface
{
    public interface IDataSection : IFileSection
    {
        string Name { get; }
    }
}
