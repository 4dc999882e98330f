/*
 * Supplies the numbering scheme rows by requesting the scheme array from its data source and
 * sorting it by SchmID; the request happens on each call to GetRows, not at construction.
 */
using System.Collections.Generic;
using System.Linq;

namespace MELDERIA.Vault.Config.Dump
{
    using Common;
    using DTO = Common.DTO;

    ///////////////////////////////////////////////////////
    // values provider for Numbering schemes row
    public class NumberingSchemesAreaRowDataProvider : IAreaRowDataProvider<DTO.NumberingScheme>
    {
        public NumberingSchemesAreaRowDataProvider(
            IAreaDataSource<DTO.NumberingScheme[]> infoProvider
        )
        {
            InfoProvider = infoProvider;
        }

        IAreaDataSource<DTO.NumberingScheme[]> InfoProvider { get; }

        public IEnumerable<DTO.NumberingScheme> GetRows()
        {
            // No flattening is needed here, because each scheme becomes exactly one row.
            return InfoProvider.Request().OrderBy(
                c => c.SchmID
            );
        }
    }
}
