/*
 * Registers the column and data providers for parsed user rows in the container, which lets sheet
 * factories for that row type have them injected.
 */
using MELDERIA.IoC;
using MELDERIA.IoC.DryIoc;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
    public class UsersSheetFactoryClassRegister : ISheetFactoryClassRegister
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.Register<IAreaRowColumnProvider<ParsedUserInfo>, UserInfoRowColumnProvider>();
            containerRegistry.Register<IAreaRowDataProvider<ParsedUserInfo>, UserInfoAreaRowDataProvider>();
        }
    }
}
