/*
 * A named rule set with a description and its property conditions.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class RuleSet
    {
        public string DispName { get; set; }
        public string Desc { get; set; }
        public PropDefCond[] CondArray { get; set; }
    }
}
