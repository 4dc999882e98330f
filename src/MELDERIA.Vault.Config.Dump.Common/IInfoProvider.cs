/*
 * Gives one value of T per call, for example AdminServiceInfo.
 */
namespace MELDERIA.Vault.Config.Dump.Common
{
    public interface IInfoProvider<T>
    {
        T Get();
    }
}
