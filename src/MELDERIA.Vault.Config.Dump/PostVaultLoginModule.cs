using MELDERIA.IoC;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	/// <summary>
	/// The users and groups sheets share one read of the admin service: the unnamed provider
	/// caches the one the ADMS part registers as "adms".
	/// </summary>
	public class PostVaultLoginModule : IModule<IADMS>
	{
		public void RegisterTypes(IContainerRegistry containerRegistry, IADMS adms)
		{
			containerRegistry.RegisterSingleton<IInfoProvider<AdminServiceInfo>>(c => new CachedInfoProvider<AdminServiceInfo>(c.Resolve<IInfoProvider<AdminServiceInfo>>("adms")));
		}
	}
}
