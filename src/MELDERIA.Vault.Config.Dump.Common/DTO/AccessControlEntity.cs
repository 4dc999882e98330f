using System.Collections.Generic;

namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// The permissions of one user or group in an access list.
    /// </summary>
    public class AccessControlEntity
    {
        public AccessControlEntity(IReadOnlyCollection<PermissionInfo> permissionInfos, IUserGroup userGroup)
        {
            PermissionInfos = permissionInfos;
            UserGroup = userGroup;
        }

        public IReadOnlyCollection<PermissionInfo> PermissionInfos { get; }
        public IUserGroup UserGroup { get; }
    }
}
