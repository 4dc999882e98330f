/*
 * Wraps another moniker direction lookup and keeps each result, keyed first by entity class and
 * then by the pair of property id and content source id. A miss at either level calls the wrapped
 * lookup once and stores its answer, so repeated calls get back the same array instance.
 */
using System;
using System.Collections.Generic;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump
{
	public class GetMonikerMappingDirectionWithCache : IGetMonikerMappingDirection
	{
		private readonly IGetMonikerMappingDirection _getMonikerMappingDirection;
		/// <summary>
		/// Tuple keys compare by value, so a new Tuple built from the same two ids finds the stored
		/// entry.
		/// </summary>
		private readonly Dictionary<EntityClassId, Dictionary<Tuple<long, long>, MonikerMappingDirection[]>> _dictionary = new Dictionary<EntityClassId, Dictionary<Tuple<long, long>, MonikerMappingDirection[]>>();

		public GetMonikerMappingDirectionWithCache(IGetMonikerMappingDirection getMonikerMappingDirection)
		{
			_getMonikerMappingDirection = getMonikerMappingDirection;
		}

		public MonikerMappingDirection[] Request(EntityClassId entityClassId, long propDefId, long contentSourceProviderId)
		{
			if (_dictionary.TryGetValue(entityClassId, out var index2Dictionary))
			{
				if (index2Dictionary.TryGetValue(new Tuple<long,long>(propDefId, contentSourceProviderId), out MonikerMappingDirection[] value))
				{
					return value;
				}
				return AddMonikersToDictionary(entityClassId, propDefId, contentSourceProviderId, index2Dictionary);
			}
			index2Dictionary = new Dictionary<Tuple<long, long>, MonikerMappingDirection[]>();
			_dictionary.Add(entityClassId, index2Dictionary);
			return AddMonikersToDictionary(entityClassId, propDefId, contentSourceProviderId, index2Dictionary);
		}

		private MonikerMappingDirection[] AddMonikersToDictionary(EntityClassId entityClassId, long propDefId, long contentSourceProviderId,
			Dictionary<Tuple<long, long>, MonikerMappingDirection[]> dictionary)
		{
			var monikers = _getMonikerMappingDirection.Request(entityClassId, propDefId, contentSourceProviderId);
			// This stores the result only after the wrapped call returns, so an exception caches
			// nothing and the next call tries again. Empty results are cached too.
			dictionary.Add(new Tuple<long, long>(propDefId, contentSourceProviderId), monikers);
			return monikers;
		}
	}
}
