using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace MELDERIA.Vault.Config.Dump.Tests.Program
{
    /// <summary>
    /// Runs the program as its start does, against the sample vault, and opens the workbook it
    /// wrote.
    /// </summary>
    public class ExportFixture : IDisposable
    {
        public ExportFixture()
        {
            SampleVault.UseSettings();
            Path = SampleVault.TempWorkbookPath();
            ExitCode = new ApplicationClass().Execute(new[] { Path });
            Workbook = new XLWorkbook(Path);
        }

        public string Path { get; }
        public int ExitCode { get; }
        public XLWorkbook Workbook { get; }

        /// <summary>
        /// The cells of the first row whose first cell holds <paramref name="firstCell"/>, joined
        /// with " | " up to the last used column of the sheet.
        /// </summary>
        public static string Row(IXLWorksheet sheet, string firstCell)
        {
            var lastColumn = sheet.LastColumnUsed().ColumnNumber();
            var row = sheet.RowsUsed().First(r => r.Cell(1).GetString() == firstCell);
            return string.Join(" | ", Enumerable.Range(1, lastColumn).Select(c => row.Cell(c).GetString()));
        }

        public void Dispose()
        {
            Workbook.Dispose();
            File.Delete(Path);
        }
    }
}
