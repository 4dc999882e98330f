/*
 * Flattens rule set configurations into CategoryRulesInfo rows, one row per rule set, each paired
 * with the configuration that holds it. Within a configuration the listed rule sets come first and
 * its default rule set comes last, so the rows stay grouped by configuration.
 */
using System.Collections.Generic;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
    public class CategoryRulesAreaRowDataProvider : IAreaRowDataProvider<CategoryRulesInfo>
    {
        public CategoryRulesAreaRowDataProvider(ICategoryRulesInfoProvider categoryRulesInfoProvider)
        {
            CategoryRulesInfoProvider = categoryRulesInfoProvider;
        }

        private ICategoryRulesInfoProvider CategoryRulesInfoProvider { get; }

        public IEnumerable<CategoryRulesInfo> GetRows()
        {
            foreach (var catRuleSetCfg in CategoryRulesInfoProvider.GetRuleSetConfigurations())
            {
                foreach (var catRuleSet in catRuleSetCfg.RuleSetArray)
                {
                    yield return new CategoryRulesInfo(catRuleSetCfg, catRuleSet);
                }

                // The default rule set is optional. When it is null, the configuration contributes
                // only its listed rule sets.
                if (catRuleSetCfg.DefaultRuleSet != null)
                {
                    yield return new CategoryRulesInfo(catRuleSetCfg, catRuleSetCfg.DefaultRuleSet);
                }
            }
        }
    }
}
