/*
 * Binds the CatInfo column and row providers so that CategoriesSheetFactory's constructor can
 * resolve them. RegisterSheetFactories calls RegisterTypes on each register it resolves.
 */
using MELDERIA.IoC;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
    public class CategoriesSheetFactoryClassRegister : ISheetFactoryClassRegister
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.Register<IAreaRowColumnProvider<CatInfo>, CatInfoRowColumnProvider>();
            containerRegistry.Register<IAreaRowDataProvider<CatInfo>, CatInfoAreaRowDataProvider>();
        }
    }
}
