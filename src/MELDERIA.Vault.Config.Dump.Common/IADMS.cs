using System;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// The session with the vault server: login, the connection it gives and a progress view.
    /// </summary>
    public interface IADMS : IDisposable
    {
        bool Login(string caption);
        T GetConnection<T>() where T : class;
        IProgressView GetProgressView(string caption);
    }
}
