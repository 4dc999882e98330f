/*
 * Lazily creates and caches one ProviderBase per factory.
 */
using MELDERIA.Vault.Config.Dump.Common;
using System.Collections.Generic;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal abstract class ProviderFactoryBase<T> : IProviderFactory<T>
    {
        private IProvider<T> _provider;
        protected abstract IReadOnlyDictionary<long, T> GetValues();
        /// <summary>
        /// Only the first Get calls GetValues, and later calls return the same provider. If
        /// GetValues throws, _provider stays null and the next Get tries again.
        /// </summary>
        public IProvider<T> Get() => _provider ?? (_provider = CreateProvider());
        private IProvider<T> CreateProvider() => new ProviderBase<T>(GetValues());
    }
}
