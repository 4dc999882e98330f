/*
 * Creates the provider that gives job types per transition id.
 */
namespace MELDERIA.Vault.Config.Dump.Common
{
    public interface ITransitionJobTypesProviderFactory
    {
        ITransitionJobTypesProvider CreateJobTypesProvider();
    }
}
