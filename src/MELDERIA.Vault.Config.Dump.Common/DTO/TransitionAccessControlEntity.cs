namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// Whether one user or group may run a lifecycle transition.
    /// </summary>
    public class TransitionAccessControlEntity
    {
        public TransitionAccessControlEntity(Permission permission, IUserGroup userGroup)
        {
            Permission = permission;
            UserGroup = userGroup;
        }

        public Permission Permission { get; }
        public IUserGroup UserGroup { get; }
    }
}
