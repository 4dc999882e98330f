/*
 * Lists the ids of the property definitions read once at construction, in the order the source
 * returned them.
 */
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	public class GetPropDefIdsForPropertyDump
	{
		private readonly PropDefInfo[] _propDefInfos;

		public GetPropDefIdsForPropertyDump(IGetPropDefInfosForPropertyDump getPropDefInfosForPropertyDump)
		{
			_propDefInfos = getPropDefInfosForPropertyDump.Request();
		}

		public long[] Request()
		{
			return _propDefInfos.Select(p => p.PropDef.Id).ToArray();
		}
	}
}
