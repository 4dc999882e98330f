/*
 * Sets up the category details sheet. It passes the sheet, a fixed title and subtitle, and the
 * injected row-data and column providers to DataSourceSheetBase, and adds nothing of its own.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
	public class CategoriesSheet : DataSourceSheetBase<CatInfo>
	{
		public CategoriesSheet(IExcelSheet sheet, IAreaRowDataProvider<CatInfo> rowDataProvider,
			IAreaRowColumnProvider<CatInfo> rowColumnProvider) : base(
				sheet,
				"Vault Category details",
				"Categories ordered by id",
				rowDataProvider,
				rowColumnProvider)
		{ }
	}
}
