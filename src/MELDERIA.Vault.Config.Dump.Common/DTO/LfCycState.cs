using System.Collections.Generic;

namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// A lifecycle state with its three access lists: the state's own, the item to file link one
    /// and the folder files one.
    /// </summary>
    public class LfCycState
    {
        public long Id { get; set; }
        public string DisplayName { get; set; }
        public long DisplayOrder { get; set; }
        public bool IsDefault { get; set; }
        public bool ReleasedState { get; set; }
        public bool ObsoleteState { get; set; }
        public RestrictPurgeOption RestrictPurgeOption { get; set; }
        public ItemToFileSecurityModeEnum ItemFileSecMode { get; set; }
        public FolderFileSecurityModeEnum FolderFileSecMode { get; set; }
        public IReadOnlyCollection<AccessControlEntity> Aces { get; set; }
        public IReadOnlyCollection<AccessControlEntity> ItemToFileLinkAces { get; set; }
        public IReadOnlyCollection<AccessControlEntity> ItemToFolderLinkAces { get; set; }
    }
}
