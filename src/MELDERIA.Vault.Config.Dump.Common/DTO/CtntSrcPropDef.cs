/*
 * Names a moniker of one content source, given by that source's id.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class CtntSrcPropDef
    {
        public long CtntSrcId { get; set; }
        public string Moniker { get; set; }
    }
}
