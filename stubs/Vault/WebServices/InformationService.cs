// Stand-in for the vault's client library's information web service, and for the vault server
// behind it: answers from the vault data file that the login loaded.
using System.Linq;
using StandIn.VaultServer;

namespace Autodesk.Connectivity.WebServices
{
    public class InformationService
    {
        private readonly Session _session;

        internal InformationService(Session session)
        {
            _session = session;
        }

        /// <summary>The products the server reports; a Professional server reports all four.</summary>
        public Product[] GetSupportedProducts() =>
            _session.Open().Products
                .Select(p => new Product
                {
                    ProductName = p.Name,
                    ProductVersion = p.Version,
                    IsWorkgroupEdition = p.IsWorkgroupEdition,
                    IsProfessionalEdition = p.IsProfessionalEdition
                })
                .ToArray();
    }
}
