/*
 * Names the groups worksheet: it supplies only the title and subtitle text and leaves row and
 * column handling to DataSourceSheetBase.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
	public class GroupsSheet : DataSourceSheetBase<ParsedGroupInfo>
	{
		public GroupsSheet(IExcelSheet sheet, IAreaRowDataProvider<ParsedGroupInfo> rowDataProvider,
			IAreaRowColumnProvider<ParsedGroupInfo> rowColumnProvider)
			: base(sheet, "Vault Group details", "Groups ordered by id", rowDataProvider, rowColumnProvider)
		{
		}
	}
}
