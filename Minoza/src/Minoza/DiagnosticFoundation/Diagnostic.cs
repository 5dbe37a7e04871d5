namespace Minoza.DiagnosticFoundation
{
    public class Diagnostic
    {
        /// <summary>
        /// Null until the program sets one; errors then go to Trace only.
        /// </summary>
        public ILogger Logger { get; set; }
    }
}
