using System;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Base of the program's application class; Execute runs it and words a failure through the
    /// exception parser that the run resolved.
    /// </summary>
    public abstract class ApplicationClass
    {
        public string ProductName => "MELDERIA Vault Config Dump";

        public IExceptionParser ExceptionParser { get; protected set; }

        public abstract void Run(string[] args);

        /// <summary>
        /// Returns 0 when the run completes and 1 when it throws; the failure goes to standard
        /// error.
        /// </summary>
        public int Execute(string[] args)
        {
            try
            {
                Run(args);
                return 0;
            }
            catch (Exception ex)
            {
                // Before the parser is resolved only the plain message is known.
                Console.Error.WriteLine(ExceptionParser?.GetMessage(ex) ?? ex.Message);
                return 1;
            }
        }
    }
}
