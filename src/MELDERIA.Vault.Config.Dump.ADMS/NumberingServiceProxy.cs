/*
 * Lists the numbering schemes of an entity class, filtered by a NumSchmType, through
 * INumberingServiceProxy. The call runs as a lambda through InvokeServiceMethod of
 * ServiceProxyBase, and GetService picks NumberingService from the connection.
 */
using System;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using MELDERIA.Vault.Utility;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class NumberingServiceProxy : ServiceProxyBase<NumberingService>, INumberingServiceProxy
    {
        public NumberingServiceProxy(Func<Connection> connectionFunc) : base(connectionFunc)
        {
        }

        /// <summary>
        /// Both arguments reach the service unchanged.
        /// </summary>
        public NumSchm[] GetNumberingSchemes(string entityClassId, NumSchmType nst)
        {
            return InvokeServiceMethod(s => s.GetNumberingSchemes(entityClassId, nst),
                nameof(GetNumberingSchemes));
        }
        protected override NumberingService GetService(Connection connection)
        {
            return connection.WebServiceManager.NumberingService;
        }
    }
}
