/*
 * Creates the "SystemInformation" worksheet and wraps it with the injected vault information
 * source.
 */
using System;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    public class VaultInfoSheetFactory : ISheetFactory
    {
        private IGetVaultInformation GetVaultInformation { get; }
        private IExcelSheetSetup ExcelSheetSetup { get; }
        public VaultInfoSheetFactory(IGetVaultInformation getVaultInformation, IExcelSheetSetup excelSheetSetup)
        {
            GetVaultInformation = getVaultInformation;
            ExcelSheetSetup = excelSheetSetup;
        }

        public ISheet Create(IExcelWorkbook workbook)
        {
            // A null workbook fails fast with ArgumentNullException before any sheet is added.
            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            return new VaultInfoSheet(workbook.AddWorkSheet("SystemInformation", ExcelSheetSetup), GetVaultInformation);
        }

        /// <summary>
        /// Never assigned, so it stays 0.
        /// </summary>
        public int Order { get; }
    }
}
