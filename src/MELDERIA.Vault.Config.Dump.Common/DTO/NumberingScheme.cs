/*
 * A numbering scheme with its id, default and active flags, and its fields, each a NumSchmField
 * subclass.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class NumberingScheme
    {
        public long SchmID { get; set; }
        public string Name { get; set; }
        public bool IsDflt { get; set; }
        public bool IsAct { get; set; }
        public NumSchmField[] FieldArray { get; set; }
    }
}
