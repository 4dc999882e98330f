/*
 * Reads the behavior configurations of an entity class by behavior class names from the Vault
 * BehaviorService. The call runs as a lambda through InvokeServiceMethod of ServiceProxyBase, and
 * GetService picks BehaviorService from the connection's WebServiceManager.
 */
using System;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using MELDERIA.Vault.Utility;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class VaultDecoratorBehaviourService : ServiceProxyBase<BehaviorService>, IVaultDecoratorBehaviourService
    {
        public VaultDecoratorBehaviourService(Func<Connection> connectionFunc) : base(connectionFunc)
        {
        }
        /// <summary>
        /// Both arguments are forwarded unchanged.
        /// </summary>
        public BhvCfg[] GetBehaviorConfigurationsByNames(string entityClassId, string[] behClassNames)
        {
            return InvokeServiceMethod(s => s.GetBehaviorConfigurationsByNames(entityClassId, behClassNames), nameof(GetBehaviorConfigurationsByNames));
        }

        protected override BehaviorService GetService(Connection connection)
        {
            return connection.WebServiceManager.BehaviorService;
        }
    }
}
