using MELDERIA.IoC;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump
{
	/// <summary>
	/// Registers the program's own services; the cached moniker lookup wraps the plain one.
	/// </summary>
	public class PreVaultLoginModule : IModule
	{
		public void RegisterTypes(IContainerRegistry containerRegistry)
		{
			containerRegistry.Register<IGetOutputFilename, GetOutputFilename>();
			containerRegistry.Register<IOpenFileByShell, OpenFileByShell>();
			containerRegistry.Register<IGetPropDefInfosByPropDefIds, GetPropDefInfosByPropDefIds>();
			containerRegistry.RegisterSingleton<IGetMonikerMappingDirection>(c => new GetMonikerMappingDirectionWithCache(c.Resolve<GetMonikerMappingDirection>()));
		}
	}
}
