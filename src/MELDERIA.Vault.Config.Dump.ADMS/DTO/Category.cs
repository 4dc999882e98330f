/*
 * Adapts a web-service category object to ICategory, reading Id and Name from the wrapped object
 * on each access.
 */
using System;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class Category : ICategory
    {
        private readonly Autodesk.Connectivity.WebServices.Cat _proxy;

        public Category(Autodesk.Connectivity.WebServices.Cat proxy)
        {
            // Null is refused here, so the getters can dereference the proxy without checks.
            if (proxy == null)
            {
                throw new ArgumentNullException(nameof(proxy));
            }
            _proxy = proxy;
        }

        public long Id => _proxy.Id;
        public string Name => _proxy.Name;
    }
}
