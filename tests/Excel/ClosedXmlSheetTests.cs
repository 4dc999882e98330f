/*
 * Checks that ClosedXmlSheet turns a block of written cells into a worksheet table and styles the
 * rows above it. The test builds a sheet through the project's wrapper, saves it to a temporary
 * .xlsx file, then reopens the file with ClosedXML itself. Each assertion therefore checks what
 * was actually persisted, not the wrapper's in-memory state.
 */
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Excel;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.Excel
{
    public class ClosedXmlSheetTests
    {
        [Fact]
        public void CreateTableAndHeader_MakesRepeatedColumnNamesUniqueAndStylesTheTitleRows()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            using (var workbook = new XLWorkbook())
            {
                var sheet = new ClosedXmlSheet(workbook.AddWorksheet("Sheet"), new ExcelSheetSetup(new TableThemeColorCollection()));
                sheet.CreateCell(1, 1, "Title");
                sheet.CreateCell(1, 2, "Id");
                // The three "Id" cells end up as three fields of one table. That shows CreateCell
                // takes the column before the row, so these cells share row 2, the header row.
                sheet.CreateCell(2, 2, "Id");
                sheet.CreateCell(3, 2, "Id");
                sheet.CreateCell(1, 3, 7);
                sheet.CreateTableAndHeader(new TableAndHeaderRange(1, 3, 1, 2, 3));
                workbook.SaveAs(path);
            }

            using (var workbook = new XLWorkbook(path))
            {
                var worksheet = workbook.Worksheet("Sheet");
                var table = worksheet.Tables.Single();
                // Repeated header names get a numeric suffix counted from 1, in column order; the
                // first one keeps its plain name.
                Assert.Equal(new[] { "Id", "Id1", "Id2" }, table.Fields.Select(f => f.Name));
                Assert.Equal(3, table.RangeAddress.LastAddress.RowNumber);
                Assert.True(worksheet.Cell(1, 1).Style.Font.Bold);
                // Row 1, column 3 holds no value, yet it carries the title font colour, so the
                // title styling spans the table's whole width.
                Assert.Equal(XLColor.White, worksheet.Cell(1, 3).Style.Font.FontColor);
                // Row 2 is the header row, and its cells are not given the bold title font.
                Assert.False(worksheet.Cell(2, 1).Style.Font.Bold);
            }
            File.Delete(path);
        }
    }
}
