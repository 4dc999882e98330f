/*
 * Binds CategoryRulesRowColumnProvider and CategoryRulesAreaRowDataProvider to their interfaces so
 * that CategoryRulesSheetFactory's constructor can resolve them. RegisterSheetFactories invokes
 * this after it has registered this class.
 */
using MELDERIA.IoC;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
    public class CategoryRulesSheetFactoryClassRegister : ISheetFactoryClassRegister
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.Register<IAreaRowColumnProvider<CategoryRulesInfo>, CategoryRulesRowColumnProvider>();
            containerRegistry.Register<IAreaRowDataProvider<CategoryRulesInfo>, CategoryRulesAreaRowDataProvider>();
        }
    }
}
