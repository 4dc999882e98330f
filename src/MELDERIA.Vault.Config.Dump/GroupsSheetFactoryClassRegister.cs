/*
 * Binds the group column and row provider interfaces to their implementations so the container can
 * supply the constructor arguments of GroupsSheetFactory.
 */
using MELDERIA.IoC;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	public class GroupsSheetFactoryClassRegister : ISheetFactoryClassRegister
	{
		public void RegisterTypes(IContainerRegistry containerRegistry)
		{
			containerRegistry.Register<IAreaRowColumnProvider<ParsedGroupInfo>, GroupInfoRowColumnProvider>();
			containerRegistry.Register<IAreaRowDataProvider<ParsedGroupInfo>, GroupInfoAreaRowDataProvider>();
		}
	}
}
