/*
 * Contract that returns a read-only collection of entity class ids reported as supported.
 */
using MELDERIA.Vault.Config.Dump.Common;
using System.Collections.Generic;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public interface ICategoryRulesEntityClassesProvider
    {
        IReadOnlyCollection<EntityClassId> GetSupportedEntityClasses();
    }
}
