/*
 * Answers id lookups from a fixed read-only dictionary that ProviderFactoryBase fills once.
 */
using System.Collections.Generic;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal class ProviderBase<T> : IProvider<T>
    {
        public ProviderBase(IReadOnlyDictionary<long, T> values)
        {
            Values = values;
        }
        private IReadOnlyDictionary<long, T> Values { get; }
        public T GetById(long id)
        {
            if (Values.TryGetValue(id, out T value))
            {
                return value;
            }

            // The id is formatted with N0, so 1234567 shows as 1,234,567 under an en-US style
            // culture.
            throw new KeyNotFoundException($"{typeof(T).Name} with the id of {id:N0} is not registered");
        }
    }
}
