namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// One row of the states sheet: a state with the definition it belongs to.
    /// </summary>
    public class LfCycDefStateInfo
    {
        public LfCycDefStateInfo(LfCycDef lfCycDef, LfCycState lfCycState)
        {
            LfCycDef = lfCycDef;
            LfCycState = lfCycState;
        }

        public LfCycDef LfCycDef { get; }
        public LfCycState LfCycState { get; }
    }
}
