namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// The three arrays are parallel: entry i of each belongs to the same mapping.
    /// </summary>
    public class EntClassCtntSrcPropCfg
    {
        public string EntClassId { get; set; }
        public CtntSrcPropDef[] CtntSrcPropDefArray { get; set; }
        public MappingDirection[] MapDirectionArray { get; set; }
        public long[] PriorityArray { get; set; }
    }
}
