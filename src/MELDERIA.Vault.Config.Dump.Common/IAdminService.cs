namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Users, groups and roles of the server, in the server's own types.
    /// </summary>
    public interface IAdminService<TUserInfo, TGroupInfo, TRole>
    {
        TGroupInfo[] GetAllGroupInfos();
        TUserInfo[] GetAllUserInfos();
        TRole[] GetAllRoles();
    }
}
