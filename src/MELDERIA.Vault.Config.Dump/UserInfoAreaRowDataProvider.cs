/*
 * Supplies the user rows for the users sheet. It fetches admin service info and combines its user
 * infos with its group infos through Parse.
 */
using System.Collections.Generic;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.ExtensionMethods;

namespace MELDERIA.Vault.Config.Dump
{
    public class UserInfoAreaRowDataProvider : IAreaRowDataProvider<ParsedUserInfo>
    {
        public UserInfoAreaRowDataProvider(IInfoProvider<AdminServiceInfo> infoProvider)
        {
            InfoProvider = infoProvider;
        }

        private IInfoProvider<AdminServiceInfo> InfoProvider { get; }

        public IEnumerable<ParsedUserInfo> GetRows()
        {
            // The info is requested again on every GetRows call; nothing is cached here.
            AdminServiceInfo info = InfoProvider.Get();
            return info.UserInfos.Parse(info.GroupInfos);
        }
    }
}
