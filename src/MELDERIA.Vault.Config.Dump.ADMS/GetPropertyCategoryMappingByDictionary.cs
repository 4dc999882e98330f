/*
 * Answers whether a property definition belongs to a category of an entity class. The
 * UserDefinedProperty category configurations are cached per entity class, so the category service
 * is queried once per class.
 */
namespace MELDERIA.Vault.Config.Dump.ADMS
{
    using System.Collections.Generic;
    using System.Linq;

    using Autodesk.Connectivity.WebServices;

    using Common;
    using Common.DTO;

    public class GetPropertyCategoryMappingByDictionary : IGetPropertyCategoryMapping
    {
        private readonly ICategoryServiceProxy _categoryServiceProxy;

        /// <summary>
        /// Keyed by EntityClassId using that type's equality. A null service result is stored too,
        /// so it is not requested again.
        /// </summary>
        private readonly Dictionary<EntityClassId, CatCfg[]> _dictionary = new Dictionary<EntityClassId, CatCfg[]>();

        public GetPropertyCategoryMappingByDictionary(ICategoryServiceProxy categoryServiceProxy)
        {
            _categoryServiceProxy = categoryServiceProxy;
        }

        public bool IsPropertyAssignedToCategory(EntityClassId entityClassId, ICategory category, long propId)
        {
            var catCfgs = GetCatCfgs(entityClassId);

            var catCfg = catCfgs?.FirstOrDefault(c => c.Cat.Id == category.Id);

            // A missing category, or one without behavior data, counts as not assigned. Only the
            // first behavior configuration is checked.
            if (catCfg == null || catCfg.BhvCfgArray == null || catCfg.BhvCfgArray[0].BhvArray == null)
                return false;

            return catCfg.BhvCfgArray[0].BhvArray.Select(i => i.Id).Contains(propId);
        }

        private CatCfg[] GetCatCfgs(EntityClassId entityClassId)
        {
            if (_dictionary.TryGetValue(entityClassId, out var catCfgs))
            {
                return catCfgs;
            }

            catCfgs = _categoryServiceProxy.GetCategoryConfigurationsByBehaviorNames(entityClassId.Id, true, new[] { "UserDefinedProperty" });
            _dictionary.Add(entityClassId, catCfgs);

            return catCfgs;
        }
    }
}
