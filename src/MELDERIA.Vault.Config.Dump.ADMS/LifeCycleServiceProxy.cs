/*
 * Reads lifecycle definitions and their security and job settings from LifeCycleService through
 * ILifeCycleServiceProxy. Each method passes its arguments unchanged in a lambda to
 * InvokeServiceMethod with its own name, and GetService picks LifeCycleService from the
 * connection.
 */
using System;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using MELDERIA.Vault.Utility;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class LifeCycleServiceProxy : ServiceProxyBase<LifeCycleService>, ILifeCycleServiceProxy
    {
        public LfCycDef[] GetAllLifeCycleDefinitions()
        {
            return InvokeServiceMethod(s => s.GetAllLifeCycleDefinitions(), nameof(GetAllLifeCycleDefinitions));
        }

        /// <summary>
        /// The three ACL reads each take a lifecycle state id. They differ only in which of that
        /// state's ACLs they request: item-to-file links, the state itself, or its folders and
        /// files.
        /// </summary>
        public ACL GetItemToFileLinkACLByLifeCycleStateId(long stateId)
        {
            return InvokeServiceMethod(s => s.GetItemToFileLinkACLByLifeCycleStateId(stateId),
                nameof(GetItemToFileLinkACLByLifeCycleStateId));
        }

        public ACL GetStateACLByLifeCycleStateId(long stateId)
        {
            return InvokeServiceMethod(s => s.GetStateACLByLifeCycleStateId(stateId), nameof(GetStateACLByLifeCycleStateId));
        }

        public ACL GetFolderFileACLByLifeCycleStateId(long stateId)
        {
            return InvokeServiceMethod(s => s.GetFolderFileACLByLifeCycleStateId(stateId),
                nameof(GetFolderFileACLByLifeCycleStateId));
        }

        /// <summary>
        /// The TransACE entries returned here can be turned into TransitionAccessControlEntity
        /// objects by TransAceExtensionMethods.ToTransitionAccessControlEntity.
        /// </summary>
        public TransACE[] GetTransitionACEsByTransitionId(long transId)
        {
            return InvokeServiceMethod(s => s.GetTransitionACEsByTransitionId(transId),
                nameof(GetTransitionACEsByTransitionId));
        }

        /// <summary>
        /// A single call covers the whole array of transition ids.
        /// </summary>
        public StringArray[] GetJobTypesByLifeCycleStateTransitionIds(long[] transIds)
        {
            return InvokeServiceMethod(s => s.GetJobTypesByLifeCycleStateTransitionIds(transIds),
                nameof(GetJobTypesByLifeCycleStateTransitionIds));
        }

        protected override LifeCycleService GetService(Connection connection)
        {
            return connection.WebServiceManager.LifeCycleService;
        }

        public LifeCycleServiceProxy(Func<Connection> connectionFunc) : base(connectionFunc)
        {
        }
    }
}
