using System.Collections.Generic;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Gives rule set configurations per entity class, each with its default category's rule set.
    /// </summary>
    public interface ICategoryRulesInfoProvider
    {
        IReadOnlyCollection<CatRuleSetCfg> GetRuleSetConfigurations();
    }
}
