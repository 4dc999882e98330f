using System.Collections.Generic;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Gives the rows an area shows, one TRowData per row.
    /// </summary>
    public interface IAreaRowDataProvider<TRowData>
    {
        IEnumerable<TRowData> GetRows();
    }
}
