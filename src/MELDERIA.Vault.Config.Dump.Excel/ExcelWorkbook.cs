/*
 * Wraps a ClosedXML workbook so each added worksheet comes back as a ClosedXmlSheet built with the
 * given sheet setup.
 */
using ClosedXML.Excel;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump.Excel;

public class ExcelWorkbook : IExcelWorkbook
{
    private readonly XLWorkbook _proxy;

    public ExcelWorkbook(XLWorkbook proxy) => _proxy = proxy;

    public IExcelSheet AddWorkSheet(string sheetName, IExcelSheetSetup excelSheetSetup) => new ClosedXmlSheet(_proxy.AddWorksheet(sheetName), excelSheetSetup);
}
