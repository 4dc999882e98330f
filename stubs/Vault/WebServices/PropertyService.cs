// Stand-in for the vault's client library's property web service, and for the vault server
// behind it: answers from the vault data file that the login loaded.
using System.Collections.Generic;
using System.Linq;
using StandIn.VaultServer;

namespace Autodesk.Connectivity.WebServices
{
    public class PropertyService
    {
        private readonly Session _session;

        internal PropertyService(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// The property definitions of an entity class (null: of every entity class), all of them
        /// or those with the given ids, in the order asked (an id the entity class does not have is
        /// a fault). Each comes with one content-source configuration per entity class that has
        /// mappings (only the asked entity class's, if one is asked); its three arrays are parallel.
        /// </summary>
        public PropDefInfo[] GetPropertyDefinitionInfosByEntityClassId(string entityClassId, long[] propertyDefIds)
        {
            var data = _session.Open();
            var entityClass = _session.CheckOptionalEntityClass(entityClassId);
            var candidates = data.Properties
                .Where(p => entityClass == null || p.EntityClasses.Contains(entityClass))
                .ToArray();
            IEnumerable<PropertyData> properties = propertyDefIds == null
                ? candidates
                : propertyDefIds.Select(id => Session.Find(candidates, p => p.Id, id, "property definition"));

            return properties
                .Select(p => new PropDefInfo
                {
                    PropDef = new PropDef
                    {
                        Id = p.Id,
                        DispName = p.DisplayName,
                        SysName = p.SysName,
                        Typ = p.Type,
                        IsSys = p.IsSystem,
                        IsAct = p.IsActive
                    },
                    EntClassCtntSrcPropCfgArray = p.Mappings
                        .Where(m => entityClass == null || m.EntityClass == entityClass)
                        .GroupBy(m => m.EntityClass)
                        .Select(g => new EntClassCtntSrcPropCfg
                        {
                            EntClassId = g.Key,
                            CtntSrcPropDefArray = g.Select(m => new CtntSrcPropDef { CtntSrcId = m.ContentSource, Moniker = m.Moniker }).ToArray(),
                            MapDirectionArray = g.Select(m => m.Direction).ToArray(),
                            PriorityArray = g.Select(m => m.Priority).ToArray()
                        })
                        .ToArray()
                })
                .ToArray();
        }
    }
}
