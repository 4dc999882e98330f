/*
 * Resolves which content sources feed a given set of property definitions for one entity class.
 * The property definition infos and all content sources are fetched once in the constructor, and
 * every Request works on that snapshot.
 */
using System.Linq;
using AutoMapper;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    using System.Collections.Generic;

    using Common.DTO;

    public class GetContentSourcesInUse : IGetContentSourcesInUse
    {
        private readonly PropDefInfo[] _propDefInfos;
        private readonly CtntSrc[] _ctntSrcs;

        public GetContentSourcesInUse(
            IGetPropDefInfosForPropertyDump getPropDefInfosForPropertyDump, 
            GetContentSources getContentSources)
        {
            _propDefInfos = getPropDefInfosForPropertyDump.Request();
            _ctntSrcs = getContentSources.Request();
        }

        public IEnumerable<IContentSource> Request(EntityClassId entityClassId, IEnumerable<long> propdefIds)
        {
            // Joins the snapshot to the requested ids and flattens each info's per-class content
            // source configurations. It keeps those for this entity class, then flattens their
            // content source property mappings.
            var filteredPropDefs = (from cfg
                                    in (from pi
                                        in _propDefInfos.Join(propdefIds,
                                            pi => pi.PropDef.Id,
                                            pid=> pid,
                                            (info, l) => info)
                                        where pi.EntClassCtntSrcPropCfgArray != null
                                        select pi.EntClassCtntSrcPropCfgArray).SelectMany(t => t)
                                    where cfg.EntClassId.Equals(entityClassId.Id)
                                    select cfg).SelectMany(t => t.CtntSrcPropDefArray);

            // Example: mappings that name sources 1, 2 and 2 give the ids {1, 2}.
            var ctntSrcIds = filteredPropDefs.Select(c => c.CtntSrcId).Distinct();

            // Because the content source array is the outer side of the join, results follow its
            // order, not the order of the ids.
            return _ctntSrcs.Join(ctntSrcIds,
                        c => c.Id,
                        t => t,
                        (src, l) => src)
                    .Select(c => new ContentSource(c));
        }
    }
}
