/*
 * Picks out the property definitions, read once at construction, whose ids appear in the given
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	public class GetPropDefInfosByPropDefIds : IGetPropDefInfosByPropDefIds
	{
		private readonly PropDefInfo[] _propDefInfos;

		public GetPropDefInfosByPropDefIds(IGetPropDefInfosForPropertyDump getPropDefInfosForPropertyDump)
		{
			_propDefInfos = getPropDefInfosForPropertyDump.Request();
		}

		public IEnumerable<PropDefInfo> Request(IEnumerable<long> propDefIds)
		{
			if (propDefIds == null)
			{
				throw new ArgumentNullException(nameof(propDefIds));
			}
			// Lazy and kept in the stored order: an id with no match is dropped, and an id given
			// twice yields its definition twice.
			return _propDefInfos.Join(
					propDefIds,
					pdi => pdi.PropDef.Id,
					pid => pid,
					(info, l) => info
				);
		}
	}
}
