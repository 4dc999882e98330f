/*
 * Supplies the default category rule set for an entity class from the server's "Category"
 * behaviour configuration. The factory fetches that configuration once, keeps only the behaviours
 * with the Default assignment type, and caches a DefaultRuleSetProvider built from them. The
 * provider picks the single default behaviour that lists the requested entity class and turns it
 * into a CatRuleSet DTO. It throws when no behaviour or more than one matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{

    internal class DefaultRuleSetProviderFactory : IDefaultRuleSetProviderFactory
    {
        /// <summary>
        /// Null until the first Get; from then on every call returns this same instance.
        /// </summary>
        private IDefaultRuleSetProvider _defaultRuleSetProvider;
        private IVaultDecoratorBehaviourService BehaviourService { get; }
        private CatInfoProviderFactory CatInfoProviderFactory { get; }

        public DefaultRuleSetProviderFactory(
            IVaultDecoratorBehaviourService behaviourService,
            CatInfoProviderFactory catInfoProviderFactory)
        {
            BehaviourService = behaviourService;
            CatInfoProviderFactory = catInfoProviderFactory;
        }

        public IDefaultRuleSetProvider Get()
        {
            return _defaultRuleSetProvider ?? (_defaultRuleSetProvider = CreateProvider());
        }

        private IDefaultRuleSetProvider CreateProvider()
        {
            const string behaviorName = "Category";

            BhvCfg[] bhvCfgs = BehaviourService.GetBehaviorConfigurationsByNames(null, new[] { behaviorName });

            // First() throws if the service returns no configuration. Only the first
            // configuration's behaviours are used, filtered to Default assignment.
            var behaviours = bhvCfgs.First().BhvArray.Where(r => r.AssignTyp == BehaviorAssignmentType.Default).ToArray();

            return new DefaultRuleSetProvider(behaviours, CatInfoProviderFactory);
        }
    }

    internal class DefaultRuleSetProvider : IDefaultRuleSetProvider
    {

        private IReadOnlyCollection<Bhv> Bhvs { get; }
        private CatInfoProviderFactory CatInfoProviderFactory { get; }

        public DefaultRuleSetProvider(
            IReadOnlyCollection<Bhv> bhvs,
            CatInfoProviderFactory catInfoProviderFactory)
        {
            Bhvs = bhvs;
            CatInfoProviderFactory = catInfoProviderFactory;
        }

        public Common.DTO.CatRuleSet GetByEntityClassId(EntityClassId entityClassId)
        {
            // A behaviour applies when its EntClassIdArray contains the class id. For example, if
            // two Default behaviours both list the class, Length is 2 and the default branch
            // throws.
            var behaviours = Bhvs.Where(b => b.EntClassIdArray.Contains(entityClassId.Id)).ToArray();

            switch (behaviours.Length)
            {
                case 0:
                    throw new Exception("No default category was configured for entity class '" + entityClassId.DisplayName + "' (" + entityClassId.Id + ")");
                case 1:
                    // The behaviour's Id is used as the category id for the lookup, its Descr
                    // becomes the rule set description, and the rule set is always marked active.
                    var selected = behaviours.First();
                    return new Common.DTO.CatRuleSet
                    {
                        Cat = CatInfoProviderFactory.Get().GetById(selected.Id),
                        IsAct = true,
                        RuleSet = new Common.DTO.RuleSet
                        {
                            DispName = "Default",
                            Desc = selected.Descr
                        }
                    };
                default:
                    throw new Exception("Multiple categories were configured for entity class '" + entityClassId.DisplayName + "' (" + entityClassId.Id + ")");
            }
        }
    }
}
