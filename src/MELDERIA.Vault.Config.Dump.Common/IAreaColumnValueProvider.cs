namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// One column of a table: its header, its width and the value of a row.
    /// </summary>
    public interface IAreaColumnValueProvider<TRowData>
    {
        string ColumnHeader { get; }
        double Width { get; }
        object GetColumnValue(TRowData rowData);
    }
}
