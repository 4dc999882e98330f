namespace MELDERIA.Vault.Config.Dump.Common.Excel
{
    /// <summary>
    /// Center and SetLeftBorderThick return the cell so they can be chained; Span returns nothing
    /// and must come last in a chain.
    /// </summary>
    public interface IExcelCell
    {
        /// <summary>
        /// Merges cells starting from the current location.
        /// </summary>
        /// <param name="columns">Number of columns to extend to the right.</param>
        /// <param name="rows">Number of rows to drop below..</param>
        void Span(uint columns, uint rows);

        /// <summary>
        /// Centers the content of the cell horizontally and vertically.
        /// </summary>
        /// <returns>The same instance of <see cref="IExcelCell"/> for method chaining.</returns>
        IExcelCell Center();

        /// <summary>
        /// Sets a thick line on the left border of the current cell.
        /// </summary>
        /// <returns>The same instance of <see cref="IExcelCell"/> for method chaining.</returns>
        IExcelCell SetLeftBorderThick();
    }
}
