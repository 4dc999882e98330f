/*
 * Registers the Excel services with the container: the workbook factory, the sheet setup, and a
 * delegate that builds the theme color collection with its default palette.
 */
using MELDERIA.IoC;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump.Excel;

public class ExcelModule : IModule
{
    public void RegisterTypes(IContainerRegistry containerRegistry)
    {
	    containerRegistry.Register<TableThemeColorCollection>((_) => new TableThemeColorCollection());
        containerRegistry.Register<IWorkbookFactory, WorkbookFactory>();
        containerRegistry.Register<IExcelSheetSetup, ExcelSheetSetup>();
    }
}
