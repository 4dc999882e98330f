/*
 * Decides which Vault entity classes are asked for numbering schemes, based on the editions
 * reported by the server's supported products. ProductUtility supplies the edition tests as
 * instance methods used as predicates.
 */
using System.Linq;
using Autodesk.Connectivity.WebServices;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class NumberingSchemeEntityClassIdProvider
    {
        public NumberingSchemeEntityClassIdProvider(IInformationServiceProxy informationServiceProxy, ProductUtility productUtility)
        {
            InformationServiceProxy = informationServiceProxy;
            ProductUtility = productUtility;
        }

        private IInformationServiceProxy InformationServiceProxy { get; }

        private ProductUtility ProductUtility { get; }
        
        /// <summary>
        /// An iterator, so GetSupportedProducts runs only when enumeration starts and again on each
        /// new enumeration. Workgroup alone yields File; professional alone yields Item then
        /// ChangeOrders; both yield File, Item, ChangeOrders; an empty array yields nothing.
        /// </summary>
        public System.Collections.Generic.IEnumerable<EntityClassId> GetEntityClassIds()
        {
            Product[] products =  InformationServiceProxy.GetSupportedProducts();

            // The method group converts to a predicate; Any stops at the first matching product.
            if (products.Any(ProductUtility.IsWorkgroupEdition))
                yield return EntityClassId.File;

            if (products.Any(ProductUtility.IsProfessionalEdition))
            {
                yield return EntityClassId.Item;
                yield return EntityClassId.ChangeOrders;
            }
        }
    }

    /// <summary>
    /// Reads the edition flags straight from the Product.
    /// </summary>
    public class ProductUtility
    {
        public bool IsWorkgroupEdition(Product product)
        {
            return product.IsWorkgroupEdition;
        }

        public bool IsProfessionalEdition(Product product)
        {
            return product.IsProfessionalEdition;
        }
    }
}
