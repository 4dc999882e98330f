/*
 * A vault known to the server, given by id and name.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class KnowledgeVault
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
