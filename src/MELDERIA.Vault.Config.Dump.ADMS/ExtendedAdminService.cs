/*
 * Reads profile attribute definitions and profile attribute values straight from the AdminService
 * of one fixed Connection. It does not use ServiceProxyBase or InvokeServiceMethod, so nothing
 * wraps these calls.
 */
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    /// <summary>
    /// We made service pr client instance for the AdminService
    /// </summary>
    internal class ExtendedAdminService : IExtendedAdminService
    {
        public ExtendedAdminService(Connection connection)
        {
            Connection = connection;
        }
        private Connection Connection { get; }

        
        public ProfileAttrDef[] GetProfileAttributeDefs(ProfileAssoc assoc) => Connection.WebServiceManager.AdminService.GetProfileAttributeDefs(assoc);

        
        /// <summary>
        /// Both id arrays, user or group ids and attribute ids, are passed to the service as given.
        /// </summary>
        public ProfileAttr[] GetProfileAttributes(long[] userGroupIds, long[] attributeIds) => Connection.WebServiceManager.AdminService.GetProfileAttributes(userGroupIds, attributeIds);

    }
}
