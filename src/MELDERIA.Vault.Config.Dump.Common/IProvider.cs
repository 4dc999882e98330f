/*
 * Looks up one T by its numeric id.
 */
namespace MELDERIA.Vault.Config.Dump.Common
{
    public interface IProvider<T>
    {
        T GetById(long id);
    }
}
