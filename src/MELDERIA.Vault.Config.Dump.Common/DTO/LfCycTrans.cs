/*
 * Holds one transition's settings as flat fields, plus two read-only collections. Security has one
 * entry per user or group with its permission. CustomJobTypes holds job type names, the same shape
 * ITransitionJobTypesProvider gives for a transition id.
 */
using System.Collections.Generic;

namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// A transition between two states of one lifecycle definition, by their ids.
    /// </summary>
    public class LfCycTrans
    {
        public long Id { get; set; }
        public long FromId { get; set; }
        public long ToId { get; set; }
        public string Bump { get; set; }
        public string CldState { get; set; }
        public bool CldObsState { get; set; }
        public string CtntState { get; set; }
        public FileLinkTypeEnum ItemFileLnkState { get; set; }
        public FileLinkTypeEnum ItemFileLnkUptodate { get; set; }
        public JobSyncPropEnum SyncPropOption { get; set; }
        public bool TransBasedSec { get; set; }
        public IReadOnlyCollection<TransitionAccessControlEntity> Security { get; set; }
        public IReadOnlyCollection<string> CustomJobTypes { get; set; }
    }
}
