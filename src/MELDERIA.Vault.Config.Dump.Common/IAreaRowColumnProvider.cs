using System.Collections.Generic;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Gives the column value providers that read each cell out of a row's data.
    /// </summary>
    public interface IAreaRowColumnProvider<TRowData>
    {
        IEnumerable<IAreaColumnValueProvider<TRowData>> GetColumns();
    }
}
