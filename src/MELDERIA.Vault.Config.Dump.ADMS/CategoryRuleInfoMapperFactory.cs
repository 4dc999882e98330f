/*
 * Builds an AutoMapper mapper that turns the web service's category rule set configuration objects
 * into the matching Common.DTO types. The service refers to categories and property definitions
 * only by id, so the mapping resolves them by looking them up through the category and
 * property-definition provider factories. The configuration is checked before the mapper is
 * returned, so an unmapped destination member fails when the mapper is created rather than when an
 * object is mapped.
 */
using System.Linq;
using AutoMapper;
using Autodesk.Connectivity.WebServices;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal class CategoryRuleInfoMapperFactory
    {
        public CategoryRuleInfoMapperFactory(
            PropDefProviderFactory propDefProviderFactory,
            CatInfoProviderFactory catInfoProviderFactory,
            IVaultDecoratorBehaviourService vaultDecoratorBehaviourService)
        {
            PropDefProviderFactory = propDefProviderFactory;
            CatInfoProviderFactory = catInfoProviderFactory;
            VaultDecoratorBehaviourService = vaultDecoratorBehaviourService;
        }

        public IMapper CreateMapper()
        {
            var config = new MapperConfiguration(cfg =>
            {
                // EntityClass is ignored so validation passes; CategoryRulesInfoProvider supplies
                // it after mapping through SetEntityClassId.
                cfg.CreateMap<CatRuleSetCfg, Common.DTO.CatRuleSetCfg>()
                    .ForMember(d => d.EntityClass, s => s.Ignore())
                    .ForMember(d => d.DefaultRuleSet, s => s.MapFrom(a => GetDefaultRuleSet(a)));
                cfg.CreateMap<CatRuleSet, Common.DTO.CatRuleSet>()
                    .ForMember(d => d.Cat, s => s.MapFrom(a => GetCategory(a)));
                cfg.CreateMap<RuleSet, Common.DTO.RuleSet>();
                cfg.CreateMap<PropDefCond, Common.DTO.PropDefCond>()
                    .ForMember(d => d.PropDef, s => s.MapFrom(p => GetProperty(p.PropDefId)));
            });
            // Throws if any destination member is neither matched by name nor configured above, so
            // a new DTO member needs a mapping or an Ignore here.
            config.AssertConfigurationIsValid();
            return config.CreateMapper();
        }

        private PropDefProviderFactory PropDefProviderFactory { get; }
        private CatInfoProviderFactory CatInfoProviderFactory { get; }
        private IVaultDecoratorBehaviourService VaultDecoratorBehaviourService { get; }

        private Common.DTO.CatRuleSet GetDefaultRuleSet(CatRuleSetCfg catRuleSetCfg)
        {
            BhvCfg[] bhvCfgs = VaultDecoratorBehaviourService.GetBehaviorConfigurationsByNames(null, new[] { "Category" });

            var behaviours = bhvCfgs.First().BhvArray.Where(b => b.AssignTyp == BehaviorAssignmentType.Default).ToArray();

            return new Common.DTO.CatRuleSet
            {
                Cat = new Common.DTO.Cat
                {
                    SysName = "OTBASE",
                    Name = "OTB"
                },
                RuleSet = new Common.DTO.RuleSet
                {
                    Desc = "Descriuption",
                    DispName = "Default rule set"
                }
            };
        }

        private Common.DTO.Cat GetCategory(CatRuleSet source)
        {
            return CatInfoProviderFactory.Get().GetById(source.CatId);
        }

        private Common.DTO.PropDef GetProperty(long propDefId)
        {
            return PropDefProviderFactory.Get().GetById(propDefId);
        }
    }
}
