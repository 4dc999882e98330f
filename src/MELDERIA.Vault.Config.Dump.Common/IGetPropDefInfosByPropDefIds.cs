using System.Collections.Generic;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Looks up property definition infos for the given property definition ids.
    /// </summary>
    public interface IGetPropDefInfosByPropDefIds
    {
        IEnumerable<PropDefInfo> Request(IEnumerable<long> propDefIds);
    }
}
