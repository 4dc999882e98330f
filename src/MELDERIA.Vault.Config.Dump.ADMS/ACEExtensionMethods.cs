/*
 * Converts a web-service access control entry's permission array into PermissionInfo DTOs, one per
 * AccessPermis.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public static class ACEExtensionMethods
    {
        public static IReadOnlyCollection<PermissionInfo> GetPermissionInfos(this ACE ace)
        {
            // A null entry, null array or empty array yields an empty array rather than null.
            return ace?.PermisArray == null || ace.PermisArray.Length == 0
                ? new PermissionInfo[0]
                : ace.PermisArray.Select(ap => new PermissionInfo(ap.GetOperation(), ap.GetPermission()))
                    .ToArray();
        }
    }
}
