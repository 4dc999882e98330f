/*
 * Links a category to a rule set, with an active flag.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class CatRuleSet
    {
        public Cat Cat { get; set; }
        public bool IsAct { get; set; }
        public RuleSet RuleSet { get; set; }
    }
}
