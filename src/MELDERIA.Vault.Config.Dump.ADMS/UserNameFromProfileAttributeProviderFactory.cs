/*
 * Lazily builds and caches one UserNameFromProfileAttributeProvider. Building it fetches every
 * user id and the profile attribute definitions associated by directory mapping, then keeps those
 * mapped to givenName or sn. It requests the values of those definitions for all users and groups
 * them by user id and then by definition id. Get builds the provider on its first call only, and
 * later calls return the same instance.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using MELDERIA.LinqExtensions;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal class UserNameFromProfileAttributeProviderFactory
    {
        private UserNameFromProfileAttributeProvider _instance;

        private IExtendedAdminService ExtendedAdminService { get; }

        private IAdminService<UserInfo, GroupInfo, Autodesk.Connectivity.WebServices.Role> AdminService { get; }

        public UserNameFromProfileAttributeProviderFactory(IExtendedAdminService extendedAdminService, IAdminService<UserInfo, GroupInfo, Autodesk.Connectivity.WebServices.Role> adminService)
        {
            ExtendedAdminService = extendedAdminService;
            AdminService = adminService;
        }

        private UserNameFromProfileAttributeProvider CreateInstance()
        {
            var userIds = AdminService.GetAllUserInfos().Select(u => u.User.Id).ToArray();

            // The inner join keeps only the definitions whose ActiveDirMap is givenName or sn.
            var nameProfileAttributeDefs = ExtendedAdminService.GetProfileAttributeDefs(ProfileAssoc.ActiveDirMap)
                .Join(new[] { UserNameFromProfileAttributeProvider.GivenNameActiveDirMap, UserNameFromProfileAttributeProvider.SurnameActiveDirMap }, d => d.ActiveDirMap, m => m, (d, m) => d);

            // A null response is treated as no values, so every later name lookup misses.
            var profileAttributeValues = ExtendedAdminService.GetProfileAttributes(userIds, nameProfileAttributeDefs.Select(p => p.Id).ToArray()) ?? new ProfileAttr[0];

            // The inner ToDictionary throws if a user has two values for one definition, and the
            // mapping dictionary throws if two definitions share givenName or sn.
            return new UserNameFromProfileAttributeProvider(
                profileAttributeValues
                    .GroupBy(p => p.UserGrpId)
                    .ToDictionary(g => g.Key, g => (IReadOnlyDictionary<long, string>)g.ToDictionary(m => m.AttrId, m => m.Value)),
                nameProfileAttributeDefs.ToDictionary(p => p.ActiveDirMap, p => p.Id));
        }

        public UserNameFromProfileAttributeProvider Get() => _instance ?? (_instance = CreateInstance());
    }
}
