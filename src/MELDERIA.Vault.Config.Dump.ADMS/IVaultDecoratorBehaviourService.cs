/*
 * Abstracts fetching behavior configurations by entity class id and behavior class names.
 */
using Autodesk.Connectivity.WebServices;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public interface IVaultDecoratorBehaviourService
    {
        BhvCfg[] GetBehaviorConfigurationsByNames(string entityClassId, string[] behClassNames);
    }
}
