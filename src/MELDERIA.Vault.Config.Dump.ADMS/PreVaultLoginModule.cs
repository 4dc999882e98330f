/*
 * Registers the services that this module sets up without an IADMS argument, so no connection is
 * passed in here. Helper interfaces map to their implementations with Register, while the category
 * and lifecycle-definition area data sources use RegisterSingleton. The lifecycle-definition
 * source takes ILifeCycleServiceProxy, which PostVaultLoginModule registers, so it can only be
 * resolved once that module has run.
 */
using System;
using MELDERIA.IoC;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using UserInfo = Autodesk.Connectivity.WebServices.UserInfo;
using GroupInfo = Autodesk.Connectivity.WebServices.GroupInfo;
using Role = Autodesk.Connectivity.WebServices.Role;
using Connection = Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections.Connection;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class PreVaultLoginModule : IModule
    {
        ///<inheritdoc />
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Throws before any registration when the registry is missing.
            if (containerRegistry == null)
                throw new ArgumentNullException(nameof(containerRegistry));

            containerRegistry.Register<IGetContentSourcesInUse, GetContentSourcesInUse>();

            containerRegistry.Register<IGetCategoriesInUse, GetCategoriesInUse>();

            containerRegistry.Register<IGetPropertyCategoryMapping, GetPropertyCategoryMappingByDictionary>();

            containerRegistry.Register<IGetPropDefInfosForPropertyDump, GetPropDefInfosForPropertyDump>();

            containerRegistry.Register<IGetMonikerDisplayName, GetMonikerDisplayName>();

            containerRegistry.Register<IVaultProductSupportVerifier, VaultProductSupportVerifier>();

            // Both area data sources are registered as singletons by type; the lifecycle one
            // builds its mapper in the constructor, so as a singleton it builds that mapper only
            // once.
            containerRegistry.RegisterSingleton<IAreaDataSource<Cat[]>, CatInfoAreaDataSource>();
            containerRegistry.RegisterSingleton<IAreaDataSource<LfCycDef[]>, LifeCycleDefinitionsForLifeCycleTransitionAreaDataSource>();
        }
    }
}
