namespace MELDERIA.Vault.Config.Dump.Common.Excel
{
    /// <summary>
    /// Each sheet is set up through the IExcelSheetSetup passed when it is added.
    /// </summary>
    public interface IExcelWorkbook
    {
        /// <summary>
        /// Adds a new excel sheet to the workbook.
        /// </summary>
        /// <param name="sheetName">Name of the new sheet.</param>
        /// <param name="excelSheetSetup">Sheet related setup.</param>
        IExcelSheet AddWorkSheet(string sheetName, IExcelSheetSetup excelSheetSetup);
    }
}
