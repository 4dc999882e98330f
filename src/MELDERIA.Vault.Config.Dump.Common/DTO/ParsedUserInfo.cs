namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// Groups holds the groups the user is a direct member of.
    /// </summary>
    public class ParsedUserInfo
    {
        public User User { get; set; }
        public Role[] Roles { get; set; }
        public KnowledgeVault[] Vaults { get; set; }
        public Group[] Groups { get; set; }
    }
}
