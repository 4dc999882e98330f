namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// The title rows above a table and the table itself, which starts at the row of column names.
    /// For example columns 1 to 5 with rows 1, 2 and 12 give the header range A1:E1 and the table
    /// range A2:E12.
    /// </summary>
    public class TableAndHeaderRange
    {
        public TableAndHeaderRange(uint firstColumn, uint lastColumn, uint firstRow, uint columnNamesRow, uint lastRow)
        {
            HeaderRangeFirstCellColumn = (int)firstColumn;
            HeaderRangeLastCellColumn = (int)lastColumn;
            HeaderRangeFirstCellRow = (int)firstRow;
            HeaderRangeLastCellRow = (int)columnNamesRow - 1;
            TableRangeFirstCellColumn = (int)firstColumn;
            TableRangeLastCellColumn = (int)lastColumn;
            TableRangeFirstCellRow = (int)columnNamesRow;
            TableRangeLastCellRow = (int)lastRow;
        }

        public int HeaderRangeFirstCellColumn { get; }
        public int HeaderRangeFirstCellRow { get; }
        public int HeaderRangeLastCellColumn { get; }
        public int HeaderRangeLastCellRow { get; }
        public int TableRangeFirstCellColumn { get; }
        public int TableRangeFirstCellRow { get; }
        public int TableRangeLastCellColumn { get; }
        public int TableRangeLastCellRow { get; }
    }
}
