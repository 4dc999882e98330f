/*
 * Starts the tool. It builds a DryIoc container that can resolve concrete types without an
 * explicit registration and registers the modules. Each module resolved as IModule then registers
 * its own types. Finally the arguments and the container go to the ExecuteController. The
 * container is disposed when Run returns or throws, so anything resolved from it has to be used
 * inside Execute.
 */
using System.Collections.Generic;
using DryIoc;
using log4net;
using MELDERIA.IoC;
using MELDERIA.IoC.DryIoc;
using MELDERIA.LinqExtensions;
using MELDERIA.Vault.Config.Dump.Common;
using ILog = log4net.ILog;

namespace MELDERIA.Vault.Config.Dump
{
	public class ApplicationClass : Common.ApplicationClass
	{
		public ApplicationClass(ExecuteController executeController = null)
		{
			// A controller can be supplied; otherwise a default one is created.
			ExecuteController = executeController ?? new ExecuteController();
		}

		public override void Run(string[] args)
		{
			using (var containerExtension =
				new DryIocContainerExtension(new Container(rules => rules.WithConcreteTypeDynamicRegistrations((t, o) => true, null))))
			{
				// Register modules and let each of them register its types
				containerExtension.RegisterVaultTypeNames()
					.RegisterModule<IModule, PreVaultLoginModule>()
					.RegisterModule<IModule<IADMS>, PostVaultLoginModule>()
					.RegisterExcelModule()
					.RegisterPreLoginVaultADMSModule()
					.RegisterPostVaultLoginADMSModule()
					.Resolve<IEnumerable<IModule>>()
					.ForEach(m => m.RegisterTypes(containerExtension));

				// This is resolved only after the modules have registered their types, so a
				// registration made by a module is visible here.
				ExceptionParser = containerExtension.Resolve<IExceptionParser>();

				ExecuteController.Execute(args, containerExtension, ProductName);
			}
		}

		public ExecuteController ExecuteController { get; }
	}
}
