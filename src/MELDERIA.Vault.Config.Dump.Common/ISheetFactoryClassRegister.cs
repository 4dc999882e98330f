using MELDERIA.IoC;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Registers the types that one sheet factory needs.
    /// </summary>
    public interface ISheetFactoryClassRegister
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }
}
