/*
 * Supplies the rows for the groups sheet: each GetRows call fetches the admin info anew, sorts its
 * groups by id and converts them with the Parse extension.
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.ExtensionMethods;

namespace MELDERIA.Vault.Config.Dump
{
	public class GroupInfoAreaRowDataProvider : IAreaRowDataProvider<ParsedGroupInfo>
	{
		public GroupInfoAreaRowDataProvider(IInfoProvider<AdminServiceInfo> infoProvider)
		{
			InfoProvider = infoProvider;
		}

		private IInfoProvider<AdminServiceInfo> InfoProvider { get; }

		public IEnumerable<ParsedGroupInfo> GetRows()
		{
			return InfoProvider.Get().GroupInfos.OrderBy(g => g.Group.Id).Parse();
		}
	}
}
