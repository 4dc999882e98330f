using System;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Turns an exception into the text shown to the user.
    /// </summary>
    public interface IExceptionParser
    {
        string GetMessage(Exception ex);
    }
}
