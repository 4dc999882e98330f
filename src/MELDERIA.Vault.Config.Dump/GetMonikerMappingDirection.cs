/*
 * Works out which monikers a property definition maps for one entity class and content source, and
 * in which direction. The property definitions are read once when the object is built. The public
 * Request narrows them to the entity class config. The private Request turns that config's
 * parallel arrays into entries ordered by priority, and GetDirection merges the directions of each
 * moniker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	public class GetMonikerMappingDirection : IGetMonikerMappingDirection
	{
		private readonly PropDefInfo[] _propDefInfos;

		public GetMonikerMappingDirection(IGetPropDefInfosForPropertyDump getPropDefInfosForPropertyDump)
		{
			// Fetched once here, so later changes at the source are not seen by Request.
			_propDefInfos = getPropDefInfosForPropertyDump.Request();
		}

		public MonikerMappingDirection[] Request(EntityClassId entityClassId, long propDefId, long contentSourceProviderId)
		{
			var propDefInfo = _propDefInfos.FirstOrDefault(p => p.PropDef.Id == propDefId);
			if (propDefInfo == null)
			{
				// An unknown property id is an error, while a missing config below it only yields
				// an empty array.
				throw new Exception($"PropDefInfo with property id={propDefId} does not exist");
			}
			if (propDefInfo.EntClassCtntSrcPropCfgArray == null)
			{
				return new MonikerMappingDirection[0];
			}
			var entClassCtntSrcPropCfg = propDefInfo.EntClassCtntSrcPropCfgArray.FirstOrDefault(p => p.EntClassId.Equals(entityClassId.Id));
			if (entClassCtntSrcPropCfg == null)
			{
				return new MonikerMappingDirection[0];
			}

			return Request(contentSourceProviderId, entClassCtntSrcPropCfg).ToArray();
		}

		private IEnumerable<MonikerMappingDirection> Request(long contentSourceProviderId, EntClassCtntSrcPropCfg entClassCtntSrcPropCfg)
		{
			if (entClassCtntSrcPropCfg == null)
			{
				return new MonikerMappingDirection[0];
			}
			// Pairs each content source entry with the direction and priority at the same index,
			// so MapDirectionArray and PriorityArray must be at least as long as
			// CtntSrcPropDefArray.
			var contentSourceIdMonikerDirectionPrioritys = entClassCtntSrcPropCfg.CtntSrcPropDefArray.Select((t, i) => new
			{
				ContentSourceId = t.CtntSrcId,
				Moniker = t.Moniker,
				Direction = entClassCtntSrcPropCfg.MapDirectionArray[i],
				Priority = entClassCtntSrcPropCfg.PriorityArray[i]
			});
			var contentSourceIdMonikerDirectionPrioritysWithRightContentSourceId = contentSourceIdMonikerDirectionPrioritys.Where(r => r.ContentSourceId == contentSourceProviderId).ToArray();
			// Example: entries (source 5, A, Read, 2), (5, A, Write, 2) and (5, B, Read, 1) group
			// into A with Read and Write, which gives Bidirectional, and B with Read, which gives
			// Incoming; priority ordering puts B first.
			var monikerDirectionPrioritys = contentSourceIdMonikerDirectionPrioritysWithRightContentSourceId.GroupBy(t => t.Moniker);
			// A moniker listed several times takes the priority of its first entry.
			var ents = monikerDirectionPrioritys.Select(t => new
			{
				Ent = new MonikerMappingDirection(t.Key, GetDirection(t.Select(t1 => t1.Direction))),
				Order = contentSourceIdMonikerDirectionPrioritysWithRightContentSourceId.First(th => th.Moniker.Equals(t.Key)).Priority
			});
			return ents.OrderBy(t => t.Order).Select(t => t.Ent);
		}

		private Common.MappingDirection GetDirection(IEnumerable<Common.DTO.MappingDirection> mappingDirections)
		{
			if (mappingDirections == null)
			{
				return Common.MappingDirection.None;
			}
			var directions = mappingDirections.ToArray();
			var outgoing = directions.Contains(Common.DTO.MappingDirection.Write);
			var incoming = directions.Contains(Common.DTO.MappingDirection.Read);

			// The direction is mapped, not copied: Write alone becomes Outgoing, Read alone
			// becomes Incoming, both together give Bidirectional, and anything else gives None.
			if (outgoing && !incoming)
			{
				return Common.MappingDirection.Outgoing;
			}
			if (!outgoing && incoming)
			{
				return Common.MappingDirection.Incoming;
			}
			if (outgoing && incoming)
			{
				return Common.MappingDirection.Bidirectional;
			}
			return Common.MappingDirection.None;
		}
	}
}
