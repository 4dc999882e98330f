/*
 * Decides which entity classes have category rules to dump, based on the product editions the
 * server reports as supported. Workgroup edition adds File and Folder. Professional edition adds
 * Item, CustomObject and Folder.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal class CategoryRulesEntityClassesProvider : ICategoryRulesEntityClassesProvider
    {
        public CategoryRulesEntityClassesProvider(
            IInformationServiceProxy informationServiceProxy,
            ProductUtility productUtility)
        {
            InformationServiceProxy = informationServiceProxy;
            ProductUtility = productUtility;
        }

        private IInformationServiceProxy InformationServiceProxy { get; }
        private ProductUtility ProductUtility { get; }

        public IReadOnlyCollection<EntityClassId> GetSupportedEntityClasses()
        {
            // Both edition branches yield Folder, so Distinct is applied before the results are
            // collected into an array. If neither edition matches, the result is empty.
            return GetEntityClasses().Distinct().ToArray();
        }

        private IEnumerable<EntityClassId> GetEntityClasses()
        {
            var products = InformationServiceProxy.GetSupportedProducts();

            if (products.Any(ProductUtility.IsWorkgroupEdition))
            {
                yield return EntityClassId.File;
                yield return EntityClassId.Folder;
            }

            if (products.Any(ProductUtility.IsProfessionalEdition))
            {
                yield return EntityClassId.Item;
                yield return EntityClassId.CustomObject;
                yield return EntityClassId.Folder;
            }
        }
    }
}
