/*
 * Abstracts lifecycle web-service calls: definitions, state ACLs, transition ACEs and transition
 * job types.
 */
using Autodesk.Connectivity.WebServices;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public interface ILifeCycleServiceProxy
    {
        LfCycDef[] GetAllLifeCycleDefinitions();

        ACL GetItemToFileLinkACLByLifeCycleStateId(long stateId);

        ACL GetStateACLByLifeCycleStateId(long stateId);

        ACL GetFolderFileACLByLifeCycleStateId(long stateId);

        TransACE[] GetTransitionACEsByTransitionId(long transId);
        /// <summary>
        /// TransitionJobTypesProviderFactory pairs the returned array with the passed ids by index.
        /// </summary>
        StringArray[] GetJobTypesByLifeCycleStateTransitionIds(long[] transIds);
    }
}
