/*
 * Contract mapping an entity class id to a CatRuleSet from the common DTO namespace.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal interface IDefaultRuleSetProvider
    {
        CatRuleSet GetByEntityClassId(EntityClassId entityClassId);
    }
}
