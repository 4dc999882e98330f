namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// Groups is not sent by the server; the user's groups are found from the group infos.
    /// </summary>
    public class UserInfo
    {
        public User User { get; set; }
        public Role[] Roles { get; set; }
        public KnowledgeVault[] Vaults { get; set; }
        public Group[] Groups { get; set; }
    }
}
