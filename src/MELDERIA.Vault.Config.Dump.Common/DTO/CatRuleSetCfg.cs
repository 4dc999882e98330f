namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// The category rules of one entity class. The server's configuration names neither the class
    /// nor its default rule set, so both are set after mapping.
    /// </summary>
    public class CatRuleSetCfg
    {
        public EntityClassId EntityClass { get; set; }
        public bool ApplyToNew { get; set; }
        public CatRuleSet[] RuleSetArray { get; set; }
        public CatRuleSet DefaultRuleSet { get; set; }

        public CatRuleSetCfg SetEntityClassId(EntityClassId entityClassId)
        {
            EntityClass = entityClassId;
            return this;
        }

        public CatRuleSetCfg SetDefaultRuleSet(CatRuleSet defaultRuleSet)
        {
            DefaultRuleSet = defaultRuleSet;
            return this;
        }
    }
}
