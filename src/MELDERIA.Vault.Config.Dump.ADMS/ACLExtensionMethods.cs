/*
 * Adapts the shared helper to the web-service ACL type. Each ACE becomes an AccessControlEntity
 * holding its permissions and the user or group found by its UserGrpId.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public static class ACLExtensionMethods
    {
        public static IReadOnlyCollection<AccessControlEntity> ToAccessControlEntity(
            this ACL acl, IProvider<IUserGroup> userGroupProvider)
        {
            // A null ACL, or a null or empty ACEArray, yields an empty collection, but the
            // provider is still required.
            return ACLExtensionBaseMethods.ToAccessControlEntity(acl, userGroupProvider, acl1 => acl1?.ACEArray == null || acl1.ACEArray.Length == 0, (acl1, ugp) =>
                acl1.ACEArray.Select(a =>
                    new AccessControlEntity(a.GetPermissionInfos(), ugp.GetById(a.UserGrpId))));
        }
    }
}
