namespace Minoza.DiagnosticFoundation
{
    /// <summary>
    /// Receives the errors that the libraries log; the program hands one in through
    /// Diagnostic.Logger.
    /// </summary>
    public interface ILogger
    {
        void LogError(string message, string source);
    }
}
