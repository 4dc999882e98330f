/*
 * Builds the "CategoryRules" worksheet when the product supports VaultWorkGroup and otherwise
 * returns a SheetNull placeholder. The injected providers are passed straight to
 * CategoryRulesSheet.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    public class CategoryRulesSheetFactory : VaultSheetFactoryBase<CategoryRulesInfo>, ISheetFactory 
    {

        public CategoryRulesSheetFactory(
            IVaultProductSupportVerifier vaultProductSupportVerifier, IExcelSheetSetup sheetSetup,
            IAreaRowColumnProvider<CategoryRulesInfo> rowColumnProvider, IAreaRowDataProvider<CategoryRulesInfo> rowDataProvider)
            :base(vaultProductSupportVerifier, sheetSetup, rowColumnProvider, rowDataProvider, 9)
        {
        }

        public ISheet Create(IExcelWorkbook workbook)
        {
            // This factory checks VaultWorkGroup, while the categories factory checks Vault. The
            // worksheet is added only after the check passes.
            if (!VaultProductSupportVerifier.IsProductSupported(VaultProduct.VaultWorkGroup)) return new SheetNull();
            return new CategoryRulesSheet(workbook.AddWorkSheet("CategoryRules", SheetSetup), RowDataProvider, RowColumnProvider);
        }
    }
}
