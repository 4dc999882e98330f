/*
 * Builds, once, a provider that maps each lifecycle transition id to its job type names. It
 * collects the transition ids of all lifecycle definitions, asks the service for their job types
 * in a single batch call, and pairs each result with its id by position. The first provider is
 * cached, and later calls return that same instance.
 */
using MELDERIA.Vault.Config.Dump.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class TransitionJobTypesProviderFactory : ITransitionJobTypesProviderFactory
    {
        private ITransitionJobTypesProvider _existingJobTypesProvider;

        private ILifeCycleServiceProxy LifeCycleServiceProxy { get; }

        public TransitionJobTypesProviderFactory(ILifeCycleServiceProxy lifeCycleServiceProxy)
        {
            LifeCycleServiceProxy = lifeCycleServiceProxy;
        }

        public ITransitionJobTypesProvider CreateJobTypesProvider()
        {
            // ToDictionary throws if the same transition id appears in more than one definition.
            return _existingJobTypesProvider ?? (_existingJobTypesProvider = new TransitionJobTypesProvider(GetAllJobTypesAssignableToLifeCycleStateTransitions().ToDictionary(e => e.Item1, e => e.Item2)));
        }

        IEnumerable<Tuple<long, IReadOnlyCollection<string>>> GetAllJobTypesAssignableToLifeCycleStateTransitions()
        {
            var transitionIds = LifeCycleServiceProxy.GetAllLifeCycleDefinitions()
                .SelectMany(l => l.TransArray?.Select(t => t.Id) ?? Enumerable.Empty<long>())
                .ToArray();

            var jobTypeArrayList = LifeCycleServiceProxy.GetJobTypesByLifeCycleStateTransitionIds(transitionIds);

            for (int i = 0; i < transitionIds.Length; i++)
            {
                // A null entry yields an empty list; the loop indexes the result by id position,
                // so it needs at least as many entries as there are ids.
                yield return new Tuple<long, IReadOnlyCollection<string>>(transitionIds[i], jobTypeArrayList[i]?.Items ?? new string[0]);
            }
        }
    }
}
