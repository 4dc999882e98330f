/*
 * Adapts a web-service content source to IContentSource, passing Id, SysName and DispName through
 * from the wrapped object on each access.
 */
using System;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class ContentSource : IContentSource
    {
        private readonly CtntSrc _proxy;

        public ContentSource(CtntSrc proxy)
        {
            // Null is refused up front, so the getters never need their own check.
            if (proxy == null)
            {
                throw new ArgumentNullException(nameof(proxy));
            }
            _proxy = proxy;
        }

        public long Id => _proxy.Id;
        public string SysName => _proxy.SysName;
        public string DisplayName => _proxy.DispName;
    }
}
