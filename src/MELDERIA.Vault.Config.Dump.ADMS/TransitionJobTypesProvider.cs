/*
 * Looks up the job types set for a lifecycle transition, using a dictionary keyed by transition id
 * that is given once at construction.
 */
using System;
using System.Collections.Generic;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class TransitionJobTypesProvider : ITransitionJobTypesProvider
    {
        public TransitionJobTypesProvider(IReadOnlyDictionary<long, IReadOnlyCollection<string>> jobTypesPrTransitionId)
        {
            JobTypesPrTransitionId = jobTypesPrTransitionId;
        }
        private IReadOnlyDictionary<long, IReadOnlyCollection<string>> JobTypesPrTransitionId { get;}
        public IReadOnlyCollection<string> GetJobTypesForTransition(long transId)
        {
            // An id mapped to an empty collection counts as found. Only an id missing from the
            // dictionary throws a plain Exception, with the id formatted by N0.
            if (JobTypesPrTransitionId.TryGetValue(transId, out var value))
            {
                return value;
            }

            throw new Exception($"No jobTypes defined for transition {transId:N0}");
        }
    }
}
