/*
 * Creates an IProvider<T> for looking up T by id.
 */
namespace MELDERIA.Vault.Config.Dump.Common
{
    public interface IProviderFactory<T>
    {
        IProvider<T> Get();
    }
}
