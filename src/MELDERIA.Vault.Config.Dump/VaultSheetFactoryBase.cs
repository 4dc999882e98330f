/*
 * Base for sheet factories built on row and column providers. It stores the product support
 * verifier, the sheet setup, the providers and a fixed order for subclasses to use when they
 * create their sheet.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    public abstract class VaultSheetFactoryBase<TRowData>
    {
        protected VaultSheetFactoryBase(
            IVaultProductSupportVerifier vaultProductSupportVerifier,
            IExcelSheetSetup sheetSetup,
            IAreaRowColumnProvider<TRowData> rowColumnProvider,
            IAreaRowDataProvider<TRowData> rowDataProvider, int order)
        {
            VaultProductSupportVerifier = vaultProductSupportVerifier;
            SheetSetup = sheetSetup;
            RowColumnProvider = rowColumnProvider;
            RowDataProvider = rowDataProvider;
            Order = order;
        }

        protected IVaultProductSupportVerifier VaultProductSupportVerifier { get; }
        protected IExcelSheetSetup SheetSetup { get; }

        protected IAreaRowColumnProvider<TRowData> RowColumnProvider { get; }
        protected IAreaRowDataProvider<TRowData> RowDataProvider { get; }
        
        /// <summary>
        /// Set once by the subclass constructor; UsersSheetFactory passes 5.
        /// </summary>
        public int Order { get; }
    }
}
