/*
 * Bundles the user records, group records and roles gathered in one read.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class AdminServiceInfo
    {
        public UserInfo[] UserInfos { get; set; }
        public GroupInfo[] GroupInfos { get; set; }
        public Role[] Roles { get; set; }
    }
}
