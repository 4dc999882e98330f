/*
 * Adapts a ClosedXML worksheet to the sheet interface: values go into cells addressed by column
 * and row, and a validated header and table range becomes a styled table. Names in the table's
 * first row are made distinct before the table is built. Each table takes its next style from the
 * theme color collection fetched from the setup at construction.
 */
using ClosedXML.Excel;
using MELDERIA.LinqExtensions;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump.Excel;

public class ClosedXmlSheet : IExcelSheet
{
	private readonly IXLWorksheet			_worksheet;
    private readonly TableAndHeaderRangeValidator _tableAndHeaderRangeValidator;
    private readonly TableThemeColorCollection _tableThemeColorCollection;

    public IXLWorksheet Worksheet => _worksheet;

    public ClosedXmlSheet(IXLWorksheet worksheet, IExcelSheetSetup excelSheetSetup)
    {
        _worksheet = worksheet;
        _tableThemeColorCollection = excelSheetSetup.GetTableThemeColorCollection<TableThemeColorCollection>();
        _tableAndHeaderRangeValidator = new TableAndHeaderRangeValidator();
    }

    public void Dispose()
    {
    }

    /// <summary>
    /// x is the column and y the row, both 1-based as ClosedXML expects.
    /// </summary>
    public IExcelCell CreateCell<T>(uint x, uint y, T value)
    {
	    IXLCell cell = _worksheet.Cell((int)y, (int)x);
	    cell.SetValue<T>(value);

	    return new ClosedXmlCell(cell);
    }

    public void SetColumnWidth(uint x, double width) => _worksheet.Column((int)x).Width = width;

    public void CreateTableAndHeader(TableAndHeaderRange tableAndHeaderRange)
    {
	    if(!_tableAndHeaderRangeValidator.Validate(tableAndHeaderRange))
	    {
		    return;
	    }

	    IXLRange headerRange = _worksheet.Range(tableAndHeaderRange.HeaderRangeFirstCellRow,
		    tableAndHeaderRange.HeaderRangeFirstCellColumn,
		    tableAndHeaderRange.HeaderRangeLastCellRow,
		    tableAndHeaderRange.HeaderRangeLastCellColumn);

	    // A fresh escaper is made on each call, so duplicate names are only counted within this
	    // table: a first row of Name, Name, Name becomes Name, Name1, Name2.
	    var escapeColumnHeaderStrings = new EscapeColumnHeaderStrings();
	    IXLRange tableRange = _worksheet.Range(tableAndHeaderRange.TableRangeFirstCellRow,
		    tableAndHeaderRange.TableRangeFirstCellColumn,
		    tableAndHeaderRange.TableRangeLastCellRow,
		    tableAndHeaderRange.TableRangeLastCellColumn);
	    tableRange.FirstRow().Cells().ForEach((c) => c.SetValue<string>(escapeColumnHeaderStrings.EscapeString(c.GetString())));

	    IXLTable table = tableRange.CreateTable();
	    _tableThemeColorCollection.Setup(headerRange, table, _worksheet);
    }

    public void Freeze(uint rows, uint columns) => _worksheet.SheetView.Freeze((int)rows, (int)columns);
}
