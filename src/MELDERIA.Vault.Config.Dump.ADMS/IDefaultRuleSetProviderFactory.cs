/*
 * Factory contract whose Get returns an IDefaultRuleSetProvider instance.
 */
namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal interface IDefaultRuleSetProviderFactory
    {
        IDefaultRuleSetProvider Get();
    }
}
