/*
 * Registers the ADMS-specific implementations with the IoC container as singletons and returns the
 * same registry so calls can be chained.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.IoC;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    static class ContainerExtensionMethods
    {
        public static IContainerRegistry RegisterInternalAdmsTypes(this IContainerRegistry containerRegistry)
        {
            // providers for models specific to the underlying datasource implementation 
            containerRegistry.RegisterSingleton<IProviderFactory<IUserGroup>, UserGroupProviderFactory>();
            containerRegistry.RegisterSingleton<IGetVaultInformation, GetVaultInformation>();
            containerRegistry.RegisterSingleton<ITransitionJobTypesProviderFactory, TransitionJobTypesProviderFactory>();

            // Because these are singletons, the provider that DefaultRuleSetProviderFactory caches
            // lives as long as the container. The behaviour configuration is therefore read once
            // per container rather than once per dump.
            containerRegistry.RegisterSingleton<ICategoryRulesInfoProvider, CategoryRulesInfoProvider>();
            containerRegistry.RegisterSingleton<ICategoryRulesEntityClassesProvider, CategoryRulesEntityClassesProvider>();
            containerRegistry.RegisterSingleton<IDefaultRuleSetProviderFactory, DefaultRuleSetProviderFactory>();

            // The extra "adms" argument distinguishes this registration of
            // IInfoProvider<AdminServiceInfo> from any other registration of the same service
            // type.
            containerRegistry.RegisterSingleton<IInfoProvider<AdminServiceInfo>, AdminServiceInfoProvider>("adms");

            containerRegistry.RegisterSingleton<IAreaDataSource<NumberingScheme[]>, NumberingSchemeAreaDataSource>();

            return containerRegistry;
        }
    }
}
