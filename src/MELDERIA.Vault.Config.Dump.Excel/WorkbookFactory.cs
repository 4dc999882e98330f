/*
 * Builds and saves an Excel workbook by running the sheet factories in ascending Order against one
 * shared workbook, reporting progress before each sheet. With no factories nothing is written, and
 * a cancellation returns before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.Excel;

public class WorkbookFactory : IWorkbookFactory
{
    private IReadOnlyCollection<ISheetFactory> SheetFactories { get; }

    public WorkbookFactory(ISheetFactory[] sheetFactoryCollection) => SheetFactories = sheetFactoryCollection;

    public void CreateWorkbook(IContext context, string filename)
    {
		if(SheetFactories == null || SheetFactories.Count == 0)
		{
			return;
		}

		if(string.IsNullOrEmpty(filename))
		{
			throw new ArgumentNullException(nameof(filename));
		}

		using XLWorkbook workbook = new XLWorkbook();
		var excelWorkbook = new ExcelWorkbook(workbook);

		int sheetCounter = 0;
		foreach(ISheetFactory sheetFactory in SheetFactories.OrderBy(s => s.Order))
		{
			if(context.CancellationToken.IsCancellationRequested)
			{
				return;
			}

			ISheet sheet = sheetFactory.Create(excelWorkbook);

			// The percentage is computed before the counter grows: with four sheets it reports 0,
			// 25, 50 and 75, then 100 when saving.
			context.Progress($"Creating sheet for {sheet.Description}", sheetCounter++ * 100 / SheetFactories.Count);
			sheet.Execute(context);
		}


		context.Progress("Saving file", 100);
		workbook.SaveAs(filename);
    }
}
