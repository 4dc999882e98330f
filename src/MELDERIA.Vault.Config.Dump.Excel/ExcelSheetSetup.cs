/*
 * Hands out the injected theme color collection typed as the caller asks; any T the collection is
 * not, such as an unrelated class, throws InvalidCastException instead of returning null.
 */
using System;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump.Excel;

public class ExcelSheetSetup : IExcelSheetSetup
{
    private readonly TableThemeColorCollection _tableThemeColorCollection;

    public ExcelSheetSetup(TableThemeColorCollection tableThemeColorCollection) => _tableThemeColorCollection = tableThemeColorCollection;

    public T GetTableThemeColorCollection<T>() where T : class =>
        _tableThemeColorCollection is not T result
            ? throw new InvalidCastException($"Failed to cast TableThemeColorCollection to '{typeof(T)}'")
            : result;
}
