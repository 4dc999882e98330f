namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// Groups and Users are the direct members of the group.
    /// </summary>
    public class GroupInfo
    {
        public Group Group { get; set; }
        public Group[] Groups { get; set; }
        public User[] Users { get; set; }
        public Role[] Roles { get; set; }
        public KnowledgeVault[] Vaults { get; set; }
    }
}
