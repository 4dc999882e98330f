/*
 * Reports whether the server lists a product with the same name as the required one, asking the
 * information service again on each call.
 */
using System;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class VaultProductSupportVerifier : IVaultProductSupportVerifier
    {
        private readonly IInformationServiceProxy _informationServiceProxy;

        public VaultProductSupportVerifier(IInformationServiceProxy informationServiceProxy)
        {
            _informationServiceProxy = informationServiceProxy;
        }

        public bool IsProductSupported(VaultProduct requiredProduct)
        {
            var supportedProducts = _informationServiceProxy.GetSupportedProducts();
            // The comparison is culture-sensitive and case-sensitive, and an empty product list
            // yields false.
            return supportedProducts.Any(p => p.ProductName.Equals(requiredProduct.ProductName, StringComparison.CurrentCulture));
        }
    }
}
