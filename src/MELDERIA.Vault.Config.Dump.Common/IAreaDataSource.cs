/*
 * Fetches one area's data in a single call, for example LfCycDef[] for lifecycles.
 */
namespace MELDERIA.Vault.Config.Dump.Common
{
    public interface IAreaDataSource<T>
    {
        T Request();
    }
}
