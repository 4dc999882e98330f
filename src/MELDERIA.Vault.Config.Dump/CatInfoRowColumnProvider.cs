/*
 * Defines the five columns of the categories sheet in left-to-right order. Each column has header
 * text, a width and a selector that reads one value from a CatInfo row.
 */
using System.Collections.Generic;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
    public class CatInfoRowColumnProvider : IAreaRowColumnProvider<CatInfo>
    {
        public IEnumerable<IAreaColumnValueProvider<CatInfo>> GetColumns()
        {
            // The yield order is the column order. The number is the width that DataSourceArea
            // passes to SetColumnWidth.
            yield return new AreaColumnValueProvider<CatInfo>("Id", 5, info => info.Cat.Id);
            yield return new AreaColumnValueProvider<CatInfo>("EntClassId", 15, info => info.EntClassId);
            yield return new AreaColumnValueProvider<CatInfo>("Name", 15, info => info.Cat.Name);
            yield return new AreaColumnValueProvider<CatInfo>("SystemName", 15, info => info.Cat.SysName);
            yield return new AreaColumnValueProvider<CatInfo>("Description", 35, info => info.Cat.Descr);
        }
    }
}
