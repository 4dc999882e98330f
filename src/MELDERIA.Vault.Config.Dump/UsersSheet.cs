/*
 * Binds a worksheet and the parsed user row and column providers to DataSourceSheetBase, adding
 * fixed title and subtitle texts.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    public class UsersSheet : DataSourceSheetBase<ParsedUserInfo>
    {
        public UsersSheet(IExcelSheet sheet, IAreaRowDataProvider<ParsedUserInfo> rowDataProvider, IAreaRowColumnProvider<ParsedUserInfo> rowColumnProvider) 
            : base(sheet, "Vault User details", "Users ordered by id", rowDataProvider, rowColumnProvider)
        {
        }
    }
}
