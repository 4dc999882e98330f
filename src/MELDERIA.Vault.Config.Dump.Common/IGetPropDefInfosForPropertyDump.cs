using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Gives all property definition infos for the property dump as one array.
    /// </summary>
    public interface IGetPropDefInfosForPropertyDump
    {
        PropDefInfo[] Request();
    }
}
