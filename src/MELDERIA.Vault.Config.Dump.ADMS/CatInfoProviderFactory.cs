/*
 * Builds a category lookup for ProviderFactoryBase. The category data source is queried when the
 * base first needs values, and each result is keyed by its Id.
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal class CatInfoProviderFactory : ProviderFactoryBase<Cat>
    {
        public CatInfoProviderFactory(CatInfoAreaDataSource catInfoAreaDataSource)
        {
            CatInfoAreaDataSource = catInfoAreaDataSource;
        }
        private CatInfoAreaDataSource CatInfoAreaDataSource { get; }

        /// <summary>
        /// Duplicate category Ids make ToDictionary throw ArgumentException.
        /// </summary>
        protected override IReadOnlyDictionary<long, Cat> GetValues() => 
            CatInfoAreaDataSource.Request().ToDictionary(c => c.Id);
    }
}
