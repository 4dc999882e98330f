using System.Collections.Generic;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Builds an area from its entities, a header, their entity class and the product the area
    /// requires.
    /// </summary>
    public interface IAreaFactory<T>
    {
        IArea<T> Create(VaultProduct requiredVaultProduct, EntityClassId entityClassId, string header, IEnumerable<T> entities);
    }
}
