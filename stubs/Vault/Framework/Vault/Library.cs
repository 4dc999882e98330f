// Stand-in for the vault's client framework library (vault part): its start-up call and its
// connection manager.
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace Autodesk.DataManagement.Client.Framework.Vault
{
    public static class Library
    {
        /// <summary>Nothing to set up in the stand-in; kept for its callers.</summary>
        public static void Initialize(bool isStandAlone)
        {
        }

        public static ConnectionManager ConnectionManager { get; } = new ConnectionManager();
    }
}
