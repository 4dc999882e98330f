namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// One row of the transitions sheet: a transition with its definition and both its states.
    /// </summary>
    public class LfCycDefTransitionsInfo
    {
        public LfCycDefTransitionsInfo(LfCycDef lfCycDef, LfCycTrans lfCycTrans, LfCycState fromState, LfCycState toState)
        {
            LfCycDef = lfCycDef;
            LfCycTrans = lfCycTrans;
            FromState = fromState;
            ToState = toState;
        }

        public LfCycDef LfCycDef { get; }
        public LfCycTrans LfCycTrans { get; }
        public LfCycState FromState { get; }
        public LfCycState ToState { get; }
    }
}
