using System;

namespace MELDERIA.Vault.Config.Dump.Common.Excel
{
    /// <summary>
    /// Sheets are disposable, so callers should dispose each one after writing it.
    /// </summary>
    public interface IExcelSheet : IDisposable
    {
        /// <summary>
        /// Creates a new cell at the specified location and sets its content.
        /// </summary>
        /// <typeparam name="T">Type of the content of the cell.</typeparam>
        /// <param name="x">Column to place the cell to.</param>
        /// <param name="y">Row to place cell to.</param>
        /// <param name="value">Content to set.</param>
        IExcelCell CreateCell<T>(uint x, uint y, T value);

        /// <summary>
        /// Sets the width of column.
        /// </summary>
        /// <param name="x">Number of the column.</param>
        /// <param name="width">The width of the column in characters.</param>
        void SetColumnWidth(uint x, double width);

        /// <summary>
        /// Creates a table + header at the location provided by <paramref name="tableAndHeaderRange"/>.
        /// </summary>
        /// <param name="tableAndHeaderRange">Defines the location where to place the table.</param>
        void CreateTableAndHeader(TableAndHeaderRange tableAndHeaderRange);

        /// <summary>
        /// Freezes the panes in the specified direction.
        /// </summary>
        /// <param name="rows">Number of rows to be locked when scrolling down.</param>
        /// <param name="columns">Number of columns to be lock when scrolling to the right.</param>
        void Freeze(uint rows, uint columns);
    }
}
