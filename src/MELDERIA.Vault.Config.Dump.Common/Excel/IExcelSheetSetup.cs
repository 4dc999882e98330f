namespace MELDERIA.Vault.Config.Dump.Common.Excel
{
    public interface IExcelSheetSetup
    {
        /// <summary>
        /// Retrieves theme class for table styles.
        /// </summary>
        T GetTableThemeColorCollection<T>() where T : class;
    }
}
