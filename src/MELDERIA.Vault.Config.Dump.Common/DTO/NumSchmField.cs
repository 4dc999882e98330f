namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// Base of the seven field kinds; FieldTyp names the kind.
    /// </summary>
    public class NumSchmField
    {
        public string Name { get; set; }
        public FieldType FieldTyp { get; set; }
    }
}
