/*
 * Abstracts category web-service calls keyed by an entity class id string: configurations filtered
 * by behavior names, categories, and the category rule set configuration.
 */
using Autodesk.Connectivity.WebServices;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public interface ICategoryServiceProxy
    {
        CatCfg[] GetCategoryConfigurationsByBehaviorNames(string entityClassId, bool getAssignableOnly, string[] behClassNames);
        Cat[] GetCategoriesByEntityClassId(string entityClassId, bool getAssignableOnly);
        CatRuleSetCfg GetCategoryRuleSetConfiguration(string entityClassId);
    }
}
