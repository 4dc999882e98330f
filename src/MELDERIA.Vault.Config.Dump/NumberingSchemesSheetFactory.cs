using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    /// <summary>
    /// Builds the NumberingSchemes sheet with Order 7, between the groups and the categories.
    /// </summary>
    public class NumberingSchemesSheetFactory : VaultSheetFactoryBase<NumberingScheme>, ISheetFactory
    {
        public NumberingSchemesSheetFactory(
            IVaultProductSupportVerifier vaultProductSupportVerifier, IExcelSheetSetup sheetSetup,
            IAreaRowColumnProvider<NumberingScheme> rowColumnProvider, IAreaRowDataProvider<NumberingScheme> rowDataProvider)
            : base(vaultProductSupportVerifier, sheetSetup, rowColumnProvider, rowDataProvider, 7)
        {
        }

        /// <summary>
        /// Requires VaultWorkGroup, the edition from which numbering schemes are read; otherwise a
        /// SheetNull is returned and no worksheet is added.
        /// </summary>
        public ISheet Create(IExcelWorkbook workbook)
        {
            if (!VaultProductSupportVerifier.IsProductSupported(VaultProduct.VaultWorkGroup)) return new SheetNull();

            return new NumberingSchemesSheet(workbook.AddWorkSheet("NumberingSchemes", SheetSetup), RowDataProvider, RowColumnProvider);
        }
    }
}
