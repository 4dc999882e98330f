/*
 * Wraps the Vault AdminService behind IAdminServiceProxy so the server configuration can be read.
 * The constructor passes the connection factory to ServiceProxyBase, and the call runs as a lambda
 * through InvokeServiceMethod along with its own name.
 */
using System;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using MELDERIA.Vault.Utility;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class AdminServiceProxy : ServiceProxyBase<Autodesk.Connectivity.WebServices.AdminService>,IAdminServiceProxy
    {
        public AdminServiceProxy(Func<Connection> connectionFunc) : base(connectionFunc)
        {
        }
        public ServerCfg GetServerConfiguration()
        {
            return InvokeServiceMethod(s => s.GetServerConfiguration(), nameof(GetServerConfiguration));
        }

        /// <summary>
        /// Picks AdminService from the connection's WebServiceManager.
        /// </summary>
        protected override Autodesk.Connectivity.WebServices.AdminService GetService(Connection connection)
        {
            return connection.WebServiceManager.AdminService;
        }
    }
}
