/*
 * Produces one category rule set configuration DTO per supported entity class. For each class
 * returned by the entity-classes provider, it fetches the service configuration and maps it with
 * the mapper from CategoryRuleInfoMapperFactory. It then stamps the entity class and that class's
 * default rule set from the default-rule-set provider onto the result.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using AutoMapper;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal class CategoryRulesInfoProvider : ICategoryRulesInfoProvider
    {
        public CategoryRulesInfoProvider(
            ICategoryServiceProxy categoryServiceProxy,
            CategoryRuleInfoMapperFactory categoryRuleInfoMapperFactory,
            ICategoryRulesEntityClassesProvider categoryRulesEntityClassesProvider,
            CatInfoAreaDataSource catInfoAreaDataSource,
            IDefaultRuleSetProviderFactory defaultRuleSetProviderFactory)
        {
            CategoryServiceProxy = categoryServiceProxy;
            CategoryRulesEntityClassesProvider = categoryRulesEntityClassesProvider;
            DefaultRuleSetProviderFactory = defaultRuleSetProviderFactory;
            Mapper = categoryRuleInfoMapperFactory.CreateMapper();
        }

        private ICategoryServiceProxy CategoryServiceProxy { get; }
        private IMapper Mapper { get; }
        private ICategoryRulesEntityClassesProvider CategoryRulesEntityClassesProvider { get; }

        public IReadOnlyCollection<Common.DTO.CatRuleSetCfg> GetRuleSetConfigurations()
        {
            // ToArray forces the lazy enumeration. Every service call, and any exception from a
            // missing or ambiguous default category, therefore happens here rather than later
            // while the caller iterates.
            return GetRuleSetConfigurationsEnum().ToArray();
        }

        public IDefaultRuleSetProviderFactory DefaultRuleSetProviderFactory { get; }

        private IEnumerable<Common.DTO.CatRuleSetCfg> GetRuleSetConfigurationsEnum()
        {
            foreach (var entityClassId in CategoryRulesEntityClassesProvider.GetSupportedEntityClasses())
            {
                // One service round trip per entity class.
                var catRuleSetCfg = CategoryServiceProxy.GetCategoryRuleSetConfiguration(entityClassId.Id);

                // Get() builds its provider once and caches it, so the behaviour configuration is
                // fetched from the server only while the first class is processed.
                yield return Mapper.Map<CatRuleSetCfg, Common.DTO.CatRuleSetCfg>(catRuleSetCfg)
                    .SetEntityClassId(entityClassId)
                    .SetDefaultRuleSet(DefaultRuleSetProviderFactory.Get().GetByEntityClassId(entityClassId));
            }
        }
    }
}
