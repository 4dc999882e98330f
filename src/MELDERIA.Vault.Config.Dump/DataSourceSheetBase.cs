/*
 * Base for sheets that render a single area anchored at (1,1). Execute builds the area from the
 * column provider and writes the header. It then writes one row per item from the row data
 * provider, marks the covered range as a table and freezes the header. Subclasses only supply the
 * sheet, the description and the header text.
 */
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    public abstract class DataSourceSheetBase<TRowData> : ISheet
    {
        private readonly IExcelSheet _sheet;
        private IAreaRowDataProvider<TRowData> RowDataProvider { get; }
        private IAreaRowColumnProvider<TRowData> RowColumnProvider { get; }
        public string Description { get; }
        private string Header { get; }

        protected DataSourceSheetBase(IExcelSheet sheet, string description, string header, IAreaRowDataProvider<TRowData> rowDataProvider, IAreaRowColumnProvider<TRowData> rowColumnProvider)
        {
            _sheet = sheet;
            Description = description;
            Header = header;
            RowDataProvider = rowDataProvider;
            RowColumnProvider = rowColumnProvider;
        }

        private IArea<TRowData> CreateNewArea(IAreaColumnValueProvider<TRowData>[] columnValueProvider, string header)
        {
            return new DataSourceArea<TRowData>(header, columnValueProvider);
        }

        public void Execute(IContext context)
        {
            var area = CreateNewArea(RowColumnProvider.GetColumns().ToArray(), Header);
            var origin = new Origin(1, 1);
            var finishOrigin = new Origin(origin.X, origin.Y);

            var areaDimen = area.CreateHeader(_sheet, finishOrigin);
            // finishOrigin tracks the next free row. After the two-row header at Y=1, the data
            // rows start at Y=3.
            finishOrigin = new Origin(origin.X, finishOrigin.Y + areaDimen.Height);
            
            uint rowCount = 0;
            foreach (var rowData in RowDataProvider.GetRows())
            {
                var rowDimen = area.CreateByEntity(_sheet, finishOrigin, rowData);
                finishOrigin = new Origin(origin.X, finishOrigin.Y + rowDimen.Height);
                // rowCount sums the returned heights rather than counting items, so the table
                // range matches the rows actually written.
                rowCount += rowDimen.Height;
            }

            // With 5 columns and 10 rows, the range spans columns 1 to 5. The header occupies rows
            // 1 to 2, and the table ends at row 1+2-1+10 = 12, so the data sits on rows 3 to 12.
            _sheet.CreateTableAndHeader(new TableAndHeaderRange(origin.X, origin.X + areaDimen.Width - 1, origin.Y, origin.Y + areaDimen.Height - 1, origin.Y + areaDimen.Height - 1 + rowCount));
            // Freeze receives the last header row and origin.X, which are (2, 1) for this fixed
            // origin.
            _sheet.Freeze(origin.Y + areaDimen.Height - 1, origin.X);
        }
    }
}
