using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    /// <summary>
    /// Sheet of numbering schemes. The title and the subtitle text are passed to the base class.
    /// </summary>
    public class NumberingSchemesSheet : DataSourceSheetBase<NumberingScheme>
    {
        public NumberingSchemesSheet(IExcelSheet sheet, IAreaRowDataProvider<NumberingScheme> rowDataProvider,
            IAreaRowColumnProvider<NumberingScheme> rowColumnProvider)
            : base(sheet, "Vault Numbering Schemes", "Numbering schemes ordered by id", rowDataProvider, rowColumnProvider)
        {
        }
    }
}
