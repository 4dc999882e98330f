/*
 * Pairs a rule set with its owning configuration so that column selectors can read from both, for
 * example EntityClass from the configuration and IsAct from the rule set.
 */
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
    public class CategoryRulesInfo
    {
        public CatRuleSetCfg CatRuleSetCfg { get; }
        public CatRuleSet CatRuleSet { get; }

        public CategoryRulesInfo(CatRuleSetCfg catRuleSetCfg, CatRuleSet catRuleSet)
        {
            CatRuleSetCfg = catRuleSetCfg;
            CatRuleSet = catRuleSet;
        }
    }
}
