using MELDERIA.IoC;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
    /// <summary>
    /// Supplies the column and row providers the NumberingSchemes factory needs; picked up by
    /// reflection in RegisterSheetFactories.
    /// </summary>
    public class NumberingSchemesSheetFactoryClassRegister : ISheetFactoryClassRegister
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.Register<IAreaRowColumnProvider<NumberingScheme>, NumberingSchemesRowColumnProvider>();
            containerRegistry.Register<IAreaRowDataProvider<NumberingScheme>, NumberingSchemesAreaRowDataProvider>();
        }
    }
}
