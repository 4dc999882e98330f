/*
 * A sheet over CategoryRulesInfo rows. All layout and writing come from DataSourceSheetBase, and
 * this class only fixes the description and the header text shown above the columns.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    public class CategoryRulesSheet : DataSourceSheetBase<CategoryRulesInfo>
    {
        public CategoryRulesSheet(IExcelSheet sheet,
            IAreaRowDataProvider<CategoryRulesInfo> rowDataProvider,
            IAreaRowColumnProvider<CategoryRulesInfo> rowColumnProvider) 
            : base(sheet, "Vault Category Rules", "Category rules ordered by entity id and id", rowDataProvider, rowColumnProvider)
        {
        }
    }
}
