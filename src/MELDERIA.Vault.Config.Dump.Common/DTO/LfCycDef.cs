/*
 * A lifecycle definition: its names, its states and the transitions among those states.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class LfCycDef
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public LfCycState[] StateArray { get; set; }
        public LfCycTrans[] TransArray { get; set; }
    }
}
