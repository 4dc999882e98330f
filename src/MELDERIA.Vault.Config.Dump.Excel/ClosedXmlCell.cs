/*
 * Wraps one ClosedXML cell so callers can merge it with neighbouring cells and set its alignment
 * and left border, the styling methods returning the same wrapper for chaining.
 */
using ClosedXML.Excel;
using MELDERIA.Vault.Config.Dump.Common.Excel;


namespace MELDERIA.Vault.Config.Dump.Excel;

internal class ClosedXmlCell : IExcelCell
{
	private readonly IXLCell _proxy;

	public ClosedXmlCell(IXLCell proxy) =>
		_proxy = proxy;

	/// <summary>
	/// A count of zero is treated like one, so Span(0,0) merges the cell with itself, and a cell at
	/// C5 with Span(2,3) merges C5:D7.
	/// </summary>
	public void Span(uint columns, uint rows)
	{
		int startColumn = _proxy.Address.ColumnNumber;
		int startRow = _proxy.Address.RowNumber;
		string address = GetAddress(startRow + (rows == 0 ? 0 : (int)rows - 1), startColumn + (columns == 0 ? 0 : (int)columns - 1));
		_proxy.Worksheet.Range($"{_proxy.Address}:{address}").Merge();
	}

	private string GetAddress(int row, int column) => $"{XLHelper.GetColumnLetterFromNumber(column)}{row}";

	public IExcelCell Center()
		{
			_proxy.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
			return this;
		}

		public IExcelCell SetLeftBorderThick()
		{
			_proxy.Style.Border.LeftBorder = XLBorderStyleValues.Medium;

			return this;
		}
}
