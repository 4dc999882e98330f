/*
 * Builds one lookup of users and groups together, keyed by Id, from the admin service info the
 * info provider returns. ProviderFactoryBase calls this only on the first Get.
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal class UserGroupProviderFactory : ProviderFactoryBase<IUserGroup>
    {
        public UserGroupProviderFactory(IInfoProvider<AdminServiceInfo> infoProvider)
        {
            AdminServiceInfoProvider = infoProvider;
        }
        private IInfoProvider<AdminServiceInfo> AdminServiceInfoProvider { get; }

        protected override IReadOnlyDictionary<long, IUserGroup> GetValues()
        {
            var adminServiceInfo = AdminServiceInfoProvider.Get();
            var users = adminServiceInfo.UserInfos.Select(ui => ui.User);
            var groups = adminServiceInfo.GroupInfos.Select(gi => gi.Group);
            // Cast lets the groups join the users as IUserGroup. A user and a group with the same
            // Id make ToDictionary throw ArgumentException.
            return users.Concat(groups.Cast<IUserGroup>()).ToDictionary(ug => ug.Id);
        }
    }
}
