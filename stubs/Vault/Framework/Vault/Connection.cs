// Stand-in for the vault's client framework library: a logged-in connection and the manager
// that logs it out.
using Autodesk.Connectivity.WebServicesTools;

namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections
{
    public class Connection
    {
        internal Connection(string server, string vault, string userName, WebServiceManager webServiceManager)
        {
            Server = server;
            Vault = vault;
            UserName = userName;
            WebServiceManager = webServiceManager;
        }

        /// <summary>The server logged in to: in the stand-in, the vault data file as the login named it.</summary>
        public string Server { get; }
        public string Vault { get; }
        public string UserName { get; }
        public WebServiceManager WebServiceManager { get; }
    }

    public class ConnectionManager
    {
        internal ConnectionManager()
        {
        }

        /// <summary>Ends the connection's session: its services answer every later call with a fault.</summary>
        public void LogOut(Connection connection)
        {
            connection.WebServiceManager.Session.Close();
        }
    }
}
