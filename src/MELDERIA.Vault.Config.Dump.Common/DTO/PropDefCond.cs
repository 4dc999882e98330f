namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// A condition of a rule set on one property: the property, the operator and the value.
    /// </summary>
    public class PropDefCond
    {
        public PropDef PropDef { get; set; }
        public string Oper { get; set; }
        public string Val { get; set; }
    }
}
