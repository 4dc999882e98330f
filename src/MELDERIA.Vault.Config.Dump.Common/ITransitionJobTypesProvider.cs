/*
 * Gives the job type names for one lifecycle transition, looked up by its id.
 */
using System.Collections.Generic;

namespace MELDERIA.Vault.Config.Dump.Common
{
    public interface ITransitionJobTypesProvider
    {
        IReadOnlyCollection<string> GetJobTypesForTransition(long transId);
    }
}
