/*
 * Supplies the ApplyToNew cell value only for the File and CustomObject entity classes. Any other
 * class, or a null configuration, gives null.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
    public static class CategoryRulesInfoExtensionMethods
    {
        public static object GetApplyToNew(this CatRuleSetCfg catRuleSetCfg)
        {
            if (catRuleSetCfg == null) return null;
            return catRuleSetCfg.EntityClass == EntityClassId.File || catRuleSetCfg.EntityClass == EntityClassId.CustomObject ? catRuleSetCfg.ApplyToNew : null;
        }
    }
}
