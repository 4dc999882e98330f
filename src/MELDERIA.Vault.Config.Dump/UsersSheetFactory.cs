/*
 * Creates the "Users" worksheet. When the Vault product is not supported, it returns SheetNull
 * instead and does not add a worksheet.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    public class UsersSheetFactory : VaultSheetFactoryBase<ParsedUserInfo>, ISheetFactory
    {
        public UsersSheetFactory(IVaultProductSupportVerifier vaultProductSupportVerifier, IExcelSheetSetup sheetSetup, IAreaRowColumnProvider<ParsedUserInfo> rowColumnProvider, IAreaRowDataProvider<ParsedUserInfo> rowDataProvider)
            : base(vaultProductSupportVerifier, sheetSetup, rowColumnProvider, rowDataProvider, 5)
        {
        }

        public ISheet Create(IExcelWorkbook workbook)
        {
            // The check runs before AddWorkSheet, so unsupported setups leave the workbook
            // untouched.
            if (!VaultProductSupportVerifier.IsProductSupported(VaultProduct.Vault))
            {
                return new SheetNull();
            }

            return new UsersSheet(workbook.AddWorkSheet("Users", SheetSetup), RowDataProvider, RowColumnProvider);
        }
    }
}
