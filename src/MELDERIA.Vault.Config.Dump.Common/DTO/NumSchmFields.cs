/*
 * Defines the field kinds a numbering scheme is built from. Each subclass of NumSchmField adds
 * only its own value: a delimiter, fixed text, a free-text default or a list of codes, while
 * ComplexField and WkgrpLabelField add nothing. Code reading a scheme must type-test each field to
 * reach these values.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// A number counted up from From to To.
    /// </summary>
    public class AutogenField : NumSchmField
    {
        public long From { get; set; }
        public long To { get; set; }
    }

    public class ComplexField : NumSchmField
    {
    }

    public class DelimField : NumSchmField
    {
        public string DelimVal { get; set; }
    }

    public class FixedTxtField : NumSchmField
    {
        public string FixedTxtVal { get; set; }
    }

    public class FreeTxtField : NumSchmField
    {
        public string DfltVal { get; set; }
    }

    public class PredefListField : NumSchmField
    {
        public string[] CodeArray { get; set; }
    }

    public class WkgrpLabelField : NumSchmField
    {
    }
}
