/*
 * Immutable, with both values fixed by the constructor: one operation and its permission, as in
 * Read=Allow within an access entry.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class PermissionInfo
    {
        public PermissionInfo(PermissionOperation permissionOperation, Permission permission)
        {
            PermissionOperation = permissionOperation;
            Permission = permission;
        }

        public PermissionOperation PermissionOperation { get; }
        public Permission Permission { get; }
    }
}
