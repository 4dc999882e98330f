using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Sheets are created in ascending Order.
    /// </summary>
    public interface ISheetFactory
    {
        ISheet Create(IExcelWorkbook workbook);
        int Order { get; }
    }
}
