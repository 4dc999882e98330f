using System.Collections.Generic;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Gives the content sources in use for an entity class, narrowed to the given property
    /// definition ids.
    /// </summary>
    public interface IGetContentSourcesInUse
    {
        IEnumerable<IContentSource> Request(EntityClassId entityClassId, IEnumerable<long> propdefIds);
    }
}
