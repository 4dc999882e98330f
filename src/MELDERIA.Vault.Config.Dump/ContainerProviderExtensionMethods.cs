/*
 * Container setup helpers that bind implementations from other assemblies by assembly-qualified
 * type name, so those types are named only as strings and loaded at run time. The Excel module and
 * the login-stage modules are bound by name. RegisterSheetFactories takes the ADMS instance and
 * runs after login: it scans this assembly for sheet factories and register classes, then lets
 * each register add its row and column providers.
 */
using System;
using System.Linq;
using System.Reflection;
using MELDERIA.IoC;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump
{
    public static class ContainerProviderExtensionMethods
    {
        public static IContainerExtension RegisterExcelModule(this IContainerExtension containerExtension)
        {
            // Passing true makes Type.GetType throw when the type or its assembly cannot be
            // loaded, instead of returning null.
            return containerExtension.RegisterModule<IModule>(Type.GetType("MELDERIA.Vault.Config.Dump.Excel.ExcelModule, MELDERIA.Vault.Config.Dump.Excel", true));
        }

        public static IContainerExtension RegisterPreLoginVaultADMSModule(this IContainerExtension containerExtension)
        {
            return containerExtension.RegisterModule<IModule>(Type.GetType("MELDERIA.Vault.Config.Dump.ADMS.PreVaultLoginModule, MELDERIA.Vault.Config.Dump.ADMS", true));
        }

        public static IContainerExtension RegisterPostVaultLoginADMSModule(this IContainerExtension containerExtension)
        {
            return containerExtension.RegisterModule<IModule<IADMS>>(Type.GetType("MELDERIA.Vault.Config.Dump.ADMS.PostVaultLoginModule, MELDERIA.Vault.Config.Dump.ADMS", true));
        }

        public static T RegisterVaultTypeNames<T>(this T containerExtension) where T: IContainerRegistry
        {
            containerExtension.RegisterSingleton(typeof(IADMS), Type.GetType("MELDERIA.Vault.Config.Dump.ADMS.ADMS, MELDERIA.Vault.Config.Dump.ADMS", true));
            containerExtension.RegisterSingleton(typeof(IExceptionParser), Type.GetType("MELDERIA.Vault.Config.Dump.ADMS.ExceptionParser, MELDERIA.Vault.Config.Dump.ADMS", true));
            return containerExtension;
        }

        public static IContainerExtension RegisterSheetFactories(this IContainerExtension containerExtension, IADMS adms)
        {
            if (containerExtension == null) throw new ArgumentNullException(nameof(containerExtension));
            if (adms == null) throw new ArgumentNullException(nameof(adms));

            // Matching is by interface name string, so any implemented interface named
            // ISheetFactory or ISheetFactoryClassRegister qualifies, whatever its namespace.
            foreach (var type in Assembly.GetExecutingAssembly().GetTypes().Where(type => type.GetInterface("ISheetFactory") != null || type.GetInterface("ISheetFactoryClassRegister") != null))
            {
                containerExtension.RegisterManySingleton(type);
            }

            // Resolving happens only after every matching type has been registered, so the array
            // holds all register classes found in this assembly.
            var sheetFactoryClassRegisters = containerExtension.Resolve<ISheetFactoryClassRegister[]>();
            foreach (var sheetFactoryClassRegister in sheetFactoryClassRegisters)
            {
                sheetFactoryClassRegister.RegisterTypes(containerExtension);
            }

            return containerExtension;
        }

        public static IContainerExtension RegisterModule<TModule, T>(this IContainerExtension containerExtension)
            where T : TModule
        {
            return containerExtension.RegisterModule<TModule>(typeof(T));
        }

        public static IContainerExtension RegisterModule<TModule>(this IContainerExtension containerExtension, Type type)
        {
            // Each module is keyed by its type's full name, so several implementations can share
            // the TModule interface. ExecuteController resolves them together as a collection.
            containerExtension.Register(typeof(TModule), type, type.FullName);
            return containerExtension;
        }
    }
}
