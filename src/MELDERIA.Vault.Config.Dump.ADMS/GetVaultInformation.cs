/*
 * Reports the connected Vault's server, user and vault names straight from the information service
 * proxy, and builds a product label from the list of supported products.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class GetVaultInformation : IGetVaultInformation
    {
        private readonly IInformationServiceProxy _informationServiceProxy;

        public GetVaultInformation(IInformationServiceProxy informationServiceProxy)
        {
            _informationServiceProxy = informationServiceProxy;
        }

        public string GetProductName()
        {
            var tuple = GetHighestVaultProduct(_informationServiceProxy.GetSupportedProducts());

            return tuple.Item1.DisplayName + " (" + tuple.Item2.ProductVersion + ")";

            Tuple<VaultProduct, Product> GetHighestVaultProduct(IReadOnlyCollection<Product> products)
            {
                // Editions are checked in this priority order, and the first whose ProductName
                // matches a supported product, ignoring case under the invariant culture, wins.
                // Example: supported products matching both VaultWorkGroup and Vault yield the
                // VaultWorkGroup entry.
                VaultProduct[] vaultProducts =
                {
                    VaultProduct.VaultProfessional, VaultProduct.VaultCollaboration, VaultProduct.VaultWorkGroup, VaultProduct.Vault
                };

                foreach (var vaultProduct in vaultProducts)
                {
                    var product = products.FirstOrDefault(p => string.Equals(p.ProductName, vaultProduct.ProductName, StringComparison.InvariantCultureIgnoreCase));
                    if (product != null)
                        return Tuple.Create(vaultProduct, product);
                }

                // Reached only when none of the listed editions is supported, so GetProductName
                // throws instead of returning a partial label.
                throw new Exception("Unable to get name of Vault product!");
            }
        }

        /// <summary>
        /// These read the proxy on every access; nothing is cached here.
        /// </summary>
        public string ServerName => _informationServiceProxy.ServerName;
        public string UserName => _informationServiceProxy.UserName;
        public string Vault => _informationServiceProxy.Vault;
    }
}
