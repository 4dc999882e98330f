/*
 * Defines the seven columns of the category rules sheet. Each column reads either from the owning
 * configuration or from the rule set of a CategoryRulesInfo row.
 */
using System.Collections.Generic;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump
{
    public class CategoryRulesRowColumnProvider : IAreaRowColumnProvider<CategoryRulesInfo>
    {
        public IEnumerable<IAreaColumnValueProvider<CategoryRulesInfo>> GetColumns()
        {
            yield return new AreaColumnValueProvider<CategoryRulesInfo>("EntityClass", 5, info => info.CatRuleSetCfg.EntityClass.DisplayName);
            // Goes through GetApplyToNew, so entity classes other than File and CustomObject give
            // null here instead of the configuration's ApplyToNew flag.
            yield return new AreaColumnValueProvider<CategoryRulesInfo>("ApplyToNew", 15, info => info.CatRuleSetCfg.GetApplyToNew());
            yield return new AreaColumnValueProvider<CategoryRulesInfo>("IsActive", 15, info => info.CatRuleSet.IsAct);
            yield return new AreaColumnValueProvider<CategoryRulesInfo>("CategoryName", 15, info => info.CatRuleSet.Cat.Name);
            yield return new AreaColumnValueProvider<CategoryRulesInfo>("Rule Set Name", 15, info => info.CatRuleSet.RuleSet.DispName);
            yield return new AreaColumnValueProvider<CategoryRulesInfo>("Rule Set Description", 15, info => info.CatRuleSet.RuleSet.Desc);
            // RuleSet.Render flattens all conditions into one string, joining each condition's
            // property, operator and value.
            yield return new AreaColumnValueProvider<CategoryRulesInfo>("Rule Set Conditions", 15, info => info.CatRuleSet.RuleSet.Render());
        }
    }
}
