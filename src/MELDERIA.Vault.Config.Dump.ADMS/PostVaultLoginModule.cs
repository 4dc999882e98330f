/*
 * Registers the services that need a live Vault connection. The connection taken from the IADMS
 * argument is registered as an instance. Each service interface is then registered as a singleton
 * whose factory resolves the concrete proxy class from the container, so those classes can receive
 * that connection through their own dependencies. Both arguments are checked for null before
 * anything is registered.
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
    public class PostVaultLoginModule : IModule<IADMS>
    {
        /// <inheritdoc />
        public void RegisterTypes(IContainerRegistry containerRegistry, IADMS adms)
        {
            // Null arguments are rejected before any registration, so a failed call leaves the
            // registry unchanged.
            if (containerRegistry == null)
                throw new ArgumentNullException(nameof(containerRegistry));
            if (adms == null)
                throw new ArgumentNullException(nameof(adms));

            // Gets the connection from the IADMS argument; everything resolved after this can
            // depend on it.
            var connection = adms.GetConnection<Connection>();

            containerRegistry.RegisterInstance(connection);

            // The factory resolves the concrete class from the container instead of constructing
            // it, so the class's own constructor dependencies, such as the connection, are
            // supplied by the container.
            containerRegistry.RegisterSingleton<IInformationServiceProxy>(cont => cont.Resolve<InformationServiceProxy>());

            containerRegistry.RegisterSingleton<ICategoryServiceProxy>(cont => cont.Resolve<CategoryServiceProxy>());

            containerRegistry.RegisterSingleton<ILifeCycleServiceProxy>(cont => cont.Resolve<LifeCycleServiceProxy>());

            containerRegistry.RegisterSingleton<IPropertyServiceProxy>(cont => cont.Resolve<PropertyServiceProxy>());

            containerRegistry.RegisterSingleton<IAdminServiceProxy>(cont => cont.Resolve<AdminServiceProxy>());

            // The admin service is registered against its generic interface, closed over the
            // web-service user, group and role types.
            containerRegistry
                    .RegisterSingleton<IAdminService<UserInfo, GroupInfo, Role>>(cont => cont.Resolve<AdminService>());

            containerRegistry.RegisterSingleton<IVaultDecoratorBehaviourService>(cont => cont.Resolve<VaultDecoratorBehaviourService>());

            containerRegistry.RegisterSingleton<IExtendedAdminService>(cont => cont.Resolve<ExtendedAdminService>());

            containerRegistry.RegisterSingleton<INumberingServiceProxy>(cont => cont.Resolve<NumberingServiceProxy>());

            // Called after the explicit registrations above.
            containerRegistry.RegisterInternalAdmsTypes();
        }
    }
}
