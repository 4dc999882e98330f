using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// An area with no columns: it writes nothing and is 0 wide and 0 high.
    /// </summary>
    public class AreaNull<T> : IArea<T>
    {
        public AreaDimensions CreateHeader(IExcelSheet excelSheet, Origin origin) => new AreaDimensions(0, 0);

        public AreaDimensions CreateByEntity(IExcelSheet excelSheet, Origin origin, T entity) => new AreaDimensions(0, 0);
    }
}
