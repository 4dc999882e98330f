// Stand-in for the vault's client library's behaviour web service, and for the vault server
// behind it: answers from the vault data file that the login loaded.
using System.Collections.Generic;
using System.Linq;
using StandIn.VaultServer;

namespace Autodesk.Connectivity.WebServices
{
    public class BehaviorService
    {
        /// <summary>The one behaviour asked for here: which categories an entity class uses.</summary>
        internal const string Category = "Category";

        private readonly Session _session;

        internal BehaviorService(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// One configuration per name asked. The "Category" configuration lists the categories of
        /// the entity class (null: of every entity class), Bhv.Id being the category id: a category
        /// comes with AssignTyp Default and the entity classes it is the default category of, and
        /// with AssignTyp None and the other entity classes it serves, each entry only if it has any.
        /// </summary>
        public BhvCfg[] GetBehaviorConfigurationsByNames(string entityClassId, string[] behaviorNames)
        {
            var data = _session.Open();
            var entityClass = _session.CheckOptionalEntityClass(entityClassId);
            return Session.RequireBehaviors(behaviorNames, Category)
                .Select(n => new BhvCfg { Name = n, BhvArray = CategoryBehaviors(data, entityClass).ToArray() })
                .ToArray();
        }

        private static IEnumerable<Bhv> CategoryBehaviors(VaultData data, string entityClass)
        {
            foreach (var c in data.Categories)
            {
                var defaults = c.DefaultFor.Where(e => entityClass == null || e == entityClass).ToArray();
                var others = c.EntityClasses.Except(c.DefaultFor).Where(e => entityClass == null || e == entityClass).ToArray();
                if (defaults.Length > 0)
                    yield return Behavior(c, BehaviorAssignmentType.Default, defaults);
                if (others.Length > 0)
                    yield return Behavior(c, BehaviorAssignmentType.None, others);
            }
        }

        private static Bhv Behavior(CategoryData c, BehaviorAssignmentType assignment, string[] entityClasses) =>
            new Bhv
            {
                Id = c.Id,
                Name = c.Name,
                Descr = c.Description,
                AssignTyp = assignment,
                EntClassIdArray = entityClasses
            };
    }
}
