/*
 * A property definition together with its mappings per entity class and content source.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class PropDefInfo
    {
        public PropDef PropDef { get; set; }
        public EntClassCtntSrcPropCfg[] EntClassCtntSrcPropCfgArray { get; set; }
    }
}
