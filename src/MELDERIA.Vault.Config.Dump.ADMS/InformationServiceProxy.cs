/*
 * Gives the connected server, user and vault names and the list of supported products. Service
 * calls go through ServiceProxyBase with the connection factory, but the constructor also calls
 * that factory once and keeps the result.
 */
using System;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using MELDERIA.Vault.Utility;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class InformationServiceProxy : ServiceProxyBase<InformationService>,IInformationServiceProxy
    {
        public InformationServiceProxy(Func<Connection> connectionFunc) : base(connectionFunc)
        {
            Connection = connectionFunc();
        }

        private Connection Connection { get; }

        public Product[] GetSupportedProducts()
        {
            return InvokeServiceMethod(s => s.GetSupportedProducts(), nameof(GetSupportedProducts));
        }

        /// <summary>
        /// These names come from the stored Connection, so they reflect the connection present at
        /// construction time.
        /// </summary>
        public string ServerName => Connection.Server;

        public string UserName => Connection.UserName;

        public string Vault => Connection.Vault;

        protected override InformationService GetService(Connection connection)
        {
            return connection.WebServiceManager.InformationService;
        }
    }

}
