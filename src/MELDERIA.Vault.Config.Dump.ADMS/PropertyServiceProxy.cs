/*
 * Fetches the property definition infos of an entity class for given property definition ids
 * through IPropertyServiceProxy. The request runs as a lambda through InvokeServiceMethod of
 * ServiceProxyBase, and GetService picks PropertyService from the connection's WebServiceManager.
 */
using System;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using MELDERIA.Vault.Utility;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class PropertyServiceProxy : ServiceProxyBase<PropertyService>, IPropertyServiceProxy
    {
        public PropertyServiceProxy(Func<Connection> connectionFunc) : base(connectionFunc)
        {
        }

        /// <summary>
        /// The arguments are passed on without checks.
        /// </summary>
        public PropDefInfo[] GetPropertyDefinitionInfosByEntityClassId(string entityClassId, long[] propertyDefIds)
        {
            return InvokeServiceMethod(s => s.GetPropertyDefinitionInfosByEntityClassId(entityClassId, propertyDefIds), nameof(GetPropertyDefinitionInfosByEntityClassId));
        }

        protected override PropertyService GetService(Connection connection)
        {
            return connection.WebServiceManager.PropertyService;
        }
    }
}
