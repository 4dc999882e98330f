/*
 * Produces one CatInfo row for each pairing of a category with one of its entity class ids,
 * reading the categories from the injected data source.
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
    public class CatInfoAreaRowDataProvider : IAreaRowDataProvider<CatInfo>
    {
        public CatInfoAreaRowDataProvider(IAreaDataSource<Cat[]> infoProvider)
        {
            InfoProvider = infoProvider;
        }

        private IAreaDataSource<Cat[]> InfoProvider { get; }

        public IEnumerable<CatInfo> GetRows()
        {
            // Categories are sorted by Id before they are flattened. A category whose
            // EntClassIdArray is null yields no rows instead of throwing.
            return InfoProvider.Request().OrderBy(c => c.Id).SelectMany(cat => (cat.EntClassIdArray ?? new string[0]).Select(s => new CatInfo(cat, s)));
        }
    }
}
