// Stand-in for the vault's client library's category web service, and for the vault server
// behind it: answers from the vault data file that the login loaded.
using System.Linq;
using StandIn.VaultServer;

namespace Autodesk.Connectivity.WebServices
{
    public class CategoryService
    {
        /// <summary>The one behaviour a category's configuration is asked for here: its properties.</summary>
        internal const string UserDefinedProperty = "UserDefinedProperty";

        private readonly Session _session;

        internal CategoryService(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// The categories of an entity class (null: of every entity class); assignable-only leaves
        /// out the categories that can no longer be assigned.
        /// </summary>
        public Cat[] GetCategoriesByEntityClassId(string entityClassId, bool getAssignableOnly)
        {
            var data = _session.Open();
            var entityClass = _session.CheckOptionalEntityClass(entityClassId);
            return Categories(data, entityClass, getAssignableOnly).Select(ToCat).ToArray();
        }

        /// <summary>
        /// One configuration per category of the entity class (null: of every entity class), each
        /// with one behaviour configuration per name asked. The "UserDefinedProperty" behaviours of
        /// a category are the properties assigned to it for that entity class: Bhv.Id is the
        /// property definition id, EntClassIdArray the entity classes it is assigned for.
        /// </summary>
        public CatCfg[] GetCategoryConfigurationsByBehaviorNames(string entityClassId, bool getAssignableOnly, string[] behaviorNames)
        {
            var data = _session.Open();
            var entityClass = _session.CheckOptionalEntityClass(entityClassId);
            Session.RequireBehaviors(behaviorNames, UserDefinedProperty);
            return Categories(data, entityClass, getAssignableOnly)
                .Select(c => new CatCfg
                {
                    Cat = ToCat(c),
                    BhvCfgArray = behaviorNames
                        .Select(n => new BhvCfg { Name = n, BhvArray = PropertyBehaviors(data, c, entityClass) })
                        .ToArray()
                })
                .ToArray();
        }

        /// <summary>The rule sets that pick a new entity's category; an entity class without any is a fault.</summary>
        public CatRuleSetCfg GetCategoryRuleSetConfiguration(string entityClassId)
        {
            var data = _session.Open();
            var entityClass = _session.CheckEntityClass(entityClassId);
            var rules = data.CategoryRules.FirstOrDefault(r => r.EntityClass == entityClass)
                        ?? throw Fault.NoRuleSetConfiguration(entityClass);
            return new CatRuleSetCfg
            {
                ApplyToNew = rules.ApplyToNew,
                RuleSetArray = rules.RuleSets
                    .Select(r => new CatRuleSet
                    {
                        CatId = r.Category,
                        IsAct = r.IsActive,
                        RuleSet = new RuleSet
                        {
                            DispName = r.Name,
                            Desc = r.Description,
                            CondArray = r.Conditions
                                .Select(c => new PropDefCond { PropDefId = c.Property, Oper = c.Operator, Val = c.Value })
                                .ToArray()
                        }
                    })
                    .ToArray()
            };
        }

        private static System.Collections.Generic.IEnumerable<CategoryData> Categories(
            VaultData data, string entityClass, bool assignableOnly) =>
            data.Categories.Where(c =>
                (entityClass == null || c.EntityClasses.Contains(entityClass)) &&
                (!assignableOnly || c.IsAssignable));

        private static Bhv[] PropertyBehaviors(VaultData data, CategoryData category, string entityClass) =>
            category.Properties
                .Where(p => entityClass == null || p.Key == entityClass)
                .SelectMany(p => p.Value.Select(id => new { EntityClass = p.Key, Id = id }))
                .GroupBy(p => p.Id)
                .Select(g =>
                {
                    var property = Session.Find(data.Properties, p => p.Id, g.Key, "property definition");
                    return new Bhv
                    {
                        Id = property.Id,
                        Name = property.SysName,
                        Descr = property.DisplayName,
                        AssignTyp = BehaviorAssignmentType.Mandatory,
                        EntClassIdArray = g.Select(p => p.EntityClass).ToArray()
                    };
                })
                .ToArray();

        internal static Cat ToCat(CategoryData c) =>
            new Cat
            {
                Id = c.Id,
                Name = c.Name,
                SysName = c.SysName,
                Descr = c.Description,
                EntClassIdArray = c.EntityClasses.ToArray()
            };
    }
}
