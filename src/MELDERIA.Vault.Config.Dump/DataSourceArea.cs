/*
 * Writes one titled table area onto a sheet. CreateHeader lays down a title row and a row of
 * column headers, and CreateByEntity writes one data row per call. Columns are taken in array
 * order, each at origin.X plus its index. Each method returns the width and height it used so that
 * the caller can advance the origin.
 */
using System;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    public class DataSourceArea<TRowData> : IArea<TRowData>
    {
        public DataSourceArea(string header, IAreaColumnValueProvider<TRowData>[] columnValueProviders)
        {
            Header = header;
            ColumnValueProviders = columnValueProviders;
        }

        private string Header { get; }
        private IAreaColumnValueProvider<TRowData>[] ColumnValueProviders { get; }

        public AreaDimensions CreateHeader(IExcelSheet excelSheet, Origin origin)
        {
            if (excelSheet == null) throw new ArgumentNullException(nameof(excelSheet));
            var excelCell = excelSheet.CreateCell(origin.X, origin.Y, Header);
            // Spans from the origin across the column count; with 5 columns the title covers
            // origin.X to origin.X+4.
            excelCell.Span((uint) ColumnValueProviders.Length, 0);
            excelCell.Center();

            uint x = 0;
            foreach (var areaColumnValueProvider in ColumnValueProviders)
            {
                excelSheet.SetColumnWidth(origin.X + x, areaColumnValueProvider.Width);
                // Column headers sit one row below the title. x is incremented after use, so the
                // first column lands exactly at origin.X.
                excelSheet.CreateCell(origin.X + x++, origin.Y + 1, areaColumnValueProvider.ColumnHeader);
            }

            // A height of 2 covers the title row and the column-header row.
            return new AreaDimensions((uint) ColumnValueProviders.Length, 2);
        }

        public AreaDimensions CreateByEntity(IExcelSheet excelSheet, Origin origin, TRowData rowData)
        {
            if (excelSheet == null) throw new ArgumentNullException(nameof(excelSheet));
            if (rowData == null) throw new ArgumentNullException(nameof(rowData));

            uint x = 0;
            foreach (var areaColumnValueProvider in ColumnValueProviders)
            {
                // Each value comes from the provider's selector applied to this row. For a
                // CatInfo, for example, the first column writes info.Cat.Id.
                excelSheet.CreateCell(origin.X + x++, origin.Y, areaColumnValueProvider.GetColumnValue(rowData));
            }

            return new AreaDimensions((uint) ColumnValueProviders.Length, 1);
        }
    }
}
