using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// A block of columns on a sheet: its header, then one row band per entity. Both calls return
    /// the size they used.
    /// </summary>
    public interface IArea<T>
    {
        AreaDimensions CreateHeader(IExcelSheet excelSheet, Origin origin);
        AreaDimensions CreateByEntity(IExcelSheet excelSheet, Origin origin, T entity);
    }
}
