namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// Groups holds the groups this group is a direct member of, not its member groups.
    /// </summary>
    public class ParsedGroupInfo
    {
        public Group Group { get; set; }
        public Group[] Groups { get; set; }
        public User[] Users { get; set; }
        public Role[] Roles { get; set; }
        public KnowledgeVault[] Vaults { get; set; }
    }
}
