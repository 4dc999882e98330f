/*
 * Finds the categories of one entity class that carry at least one of a given set of property
 * definitions. It reads the category configurations for the UserDefinedProperty behavior and wraps
 * each match as a Category DTO.
 */
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using IGetCategoriesInUse = MELDERIA.Vault.Config.Dump.Common.IGetCategoriesInUse;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    using System.Collections.Generic;

    using Autodesk.Connectivity.WebServices;

    using Common.DTO;

    public class GetCategoriesInUse : IGetCategoriesInUse
    {
        private readonly ICategoryServiceProxy _categoryServiceProxy;

        public GetCategoriesInUse(ICategoryServiceProxy categoryServiceProxy)
        {
            _categoryServiceProxy = categoryServiceProxy;
        }

        public IEnumerable<ICategory> Request(EntityClassId entityClassId,
            IEnumerable<long> propdefIds)
        {
            // The ?. skips both Where calls when the service returns null, and ?? then yields an
            // empty sequence. Only the first behavior configuration of each category is read.
            var catCfgs = _categoryServiceProxy.GetCategoryConfigurationsByBehaviorNames(
                    entityClassId.Id,
                    true,
                    new []{"UserDefinedProperty"}) 
                ?.Where   (c => c.BhvCfgArray != null)
                .Where   (c => c.BhvCfgArray[0].BhvArray != null)
                          ?? Enumerable.Empty<CatCfg>();

            // Example: behavior ids {5, 7} joined with propdefIds {7, 9} match on 7, so that
            // category is kept.
            var catCfgsInUse = catCfgs
                .Where(c => (from bhv
                             in c.BhvCfgArray[0].BhvArray.Join(
                                    propdefIds,
                                    b => b.Id,
                                    pid => pid,
                                    (bhv, l) => bhv)
                             select bhv).Any());
            return catCfgsInUse.Select(c => new Category(c.Cat));
        }
    }
}
