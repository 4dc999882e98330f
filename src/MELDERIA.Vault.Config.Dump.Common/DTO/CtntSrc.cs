/*
 * A content source: its numeric id with its system and display names.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class CtntSrc
    {
        public long Id { get; set; }
        public string SysName { get; set; }
        public string DispName { get; set; }
    }
}
