// Stand-in for the vault's client library's lifecycle web service, and for the vault server
// behind it: answers from the vault data file that the login loaded.
using System.Collections.Generic;
using System.Linq;
using StandIn.VaultServer;

namespace Autodesk.Connectivity.WebServices
{
    public class LifeCycleService
    {
        private readonly Session _session;

        internal LifeCycleService(Session session)
        {
            _session = session;
        }

        public LfCycDef[] GetAllLifeCycleDefinitions() =>
            _session.Open().LifeCycles
                .Select(l => new LfCycDef
                {
                    Id = l.Id,
                    Name = l.Name,
                    DispName = l.DisplayName,
                    StateArray = l.States.Select(ToState).ToArray(),
                    TransArray = l.Transitions.Select(ToTransition).ToArray()
                })
                .ToArray();

        /// <summary>The state's own access list; an unknown state id is a fault.</summary>
        public ACL GetStateACLByLifeCycleStateId(long lifeCycleStateId) =>
            ToAcl(State(lifeCycleStateId).Acl);

        /// <summary>The access list that an item's files get in the state.</summary>
        public ACL GetItemToFileLinkACLByLifeCycleStateId(long lifeCycleStateId) =>
            ToAcl(State(lifeCycleStateId).ItemFileAcl);

        /// <summary>The access list that a folder's files get in the state.</summary>
        public ACL GetFolderFileACLByLifeCycleStateId(long lifeCycleStateId) =>
            ToAcl(State(lifeCycleStateId).FolderFileAcl);

        /// <summary>Who may or may not make the transition; an unknown transition id is a fault.</summary>
        public TransACE[] GetTransitionACEsByTransitionId(long transitionId) =>
            Transition(_session.Open(), transitionId).Security
                .Select(a => new TransACE { UserGrpId = a.UserGroup, Allowed = a.Allowed })
                .ToArray();

        /// <summary>One list of job types per transition id, in the order asked.</summary>
        public StringArray[] GetJobTypesByLifeCycleStateTransitionIds(long[] transitionIds)
        {
            var data = _session.Open();
            return Session.Require(transitionIds, nameof(transitionIds))
                .Select(id => new StringArray { Items = Transition(data, id).JobTypes.ToArray() })
                .ToArray();
        }

        private StateData State(long id) =>
            Session.Find(_session.Open().LifeCycles.SelectMany(l => l.States), s => s.Id, id, "lifecycle state");

        private static TransitionData Transition(VaultData data, long id) =>
            Session.Find(data.LifeCycles.SelectMany(l => l.Transitions), t => t.Id, id, "lifecycle transition");

        private static ACL ToAcl(List<AceData> aces) =>
            new ACL
            {
                ACEArray = aces
                    .Select(a => new ACE
                    {
                        UserGrpId = a.UserGroup,
                        PermisArray = a.Permissions.Select(p => new AccessPermis { Id = p.Id, Val = p.Allow }).ToArray()
                    })
                    .ToArray()
            };

        private static LfCycState ToState(StateData s) =>
            new LfCycState
            {
                Id = s.Id,
                DispName = s.DisplayName,
                DispOrder = s.DisplayOrder,
                IsDflt = s.IsDefault,
                ReleasedState = s.IsReleased,
                ObsoleteState = s.IsObsolete,
                RestrictPurgeOption = s.RestrictPurge,
                ItemFileSecMode = s.ItemFileSecurity,
                FolderFileSecMode = s.FolderFileSecurity
            };

        private static LfCycTrans ToTransition(TransitionData t) =>
            new LfCycTrans
            {
                Id = t.Id,
                FromId = t.From,
                ToId = t.To,
                Bump = t.Bump,
                CldState = t.ChildState,
                CldObsState = t.ChildObsolete,
                CtntState = t.ContentState,
                ItemFileLnkState = t.ItemFileLinkState,
                ItemFileLnkUptodate = t.ItemFileLinkUpToDate,
                SyncPropOption = t.SyncProperties,
                TransBasedSec = t.TransitionBasedSecurity
            };
    }
}
