/*
 * Builds the "Categories" worksheet when the connected product supports Vault and otherwise
 * returns a SheetNull placeholder. The row and column providers arrive through the constructor and
 * are handed on unchanged to CategoriesSheet.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    public class CategoriesSheetFactory : VaultSheetFactoryBase<CatInfo>, ISheetFactory
    {
        public CategoriesSheetFactory(
            IVaultProductSupportVerifier vaultProductSupportVerifier, IExcelSheetSetup sheetSetup,
            IAreaRowColumnProvider<CatInfo> rowColumnProvider, IAreaRowDataProvider<CatInfo> rowDataProvider)
            : base(vaultProductSupportVerifier, sheetSetup, rowColumnProvider, rowDataProvider, 8)
        {
        }

        public ISheet Create(IExcelWorkbook workbook)
        {
            // The product check runs before AddWorkSheet, so an unsupported product adds no
            // Categories worksheet to the workbook.
            if (!VaultProductSupportVerifier.IsProductSupported(VaultProduct.Vault)) return new SheetNull();
                
            return new CategoriesSheet(workbook.AddWorkSheet("Categories", SheetSetup), RowDataProvider, RowColumnProvider);
        }
    }

  
}
