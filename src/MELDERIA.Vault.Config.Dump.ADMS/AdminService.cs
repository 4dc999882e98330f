/*
 * Proxy over the Vault AdminService web service, which it takes from a connection's
 * WebServiceManager. Users and groups each need two calls: one to list them all, then one to fetch
 * detailed info records for their Ids. Roles come back in a single call. Every query runs through
 * the base InvokeServiceMethod, tagged with its own method name.
 */
using System.Linq;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using MELDERIA.LinqExtensions;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Utility;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class AdminService : ServiceProxyBase<Autodesk.Connectivity.WebServices.AdminService>, IAdminService<UserInfo, GroupInfo, Role>
    {
        public AdminService(System.Func<Connection> connectionFunc) : base(connectionFunc)
        {
        }

        public GroupInfo[] GetAllGroupInfos()
        {
            return InvokeServiceMethod(s =>
            {
                var allGroups = s.GetAllGroups();
                // When no groups come back, the second call is skipped and an empty array is
                // returned instead of requesting info for an empty Id list.
                return allGroups.IsNullOrEmpty() ? new GroupInfo[0] : s.GetGroupInfosByGroupIds(allGroups.Select(g => g.Id).ToArray());
            }, nameof(GetAllGroupInfos));
        }

        public UserInfo[] GetAllUserInfos()
        {
            return InvokeServiceMethod(s =>
            {
                var allUsers = s.GetAllUsers();
                // Uses the same two-step pattern as groups, with the same empty-array short cut.
                return allUsers.IsNullOrEmpty() ? new UserInfo[0] : s.GetUserInfosByUserIds(allUsers.Select(u => u.Id).ToArray());
            }, nameof(GetAllUserInfos));
        }

        public Role[] GetAllRoles()
        {
            return InvokeServiceMethod(s => s.GetAllRoles(), nameof(GetAllRoles));
        }

        /// <summary>
        /// Supplies the typed web service from a given connection to the base proxy.
        /// </summary>
        protected override Autodesk.Connectivity.WebServices.AdminService GetService(Connection connection)
        {
            return connection.WebServiceManager.AdminService;
        }
    }
}
