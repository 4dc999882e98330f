/*
 * Translates web-service AccessPermis records into DTO enums. The numeric Id selects the
 * operation, and the boolean Val selects allow or deny.
 */
using System;
using Autodesk.Connectivity.WebServices;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public static class AccessPermisExtensionMethods
    {
        public static PermissionOperation GetOperation(this AccessPermis ap)
        {
            if (ap == null)
                throw new ArgumentNullException(nameof(ap));
            // Only Ids 1 to 4 are mapped, and any other Id throws. The exception also aborts
            // GetPermissionInfos for the whole entry.
            switch (ap.Id)
            {
                case 1:
                    return PermissionOperation.Read;
                case 2:
                    return PermissionOperation.Write;
                case 3:
                    return PermissionOperation.Delete;
                case 4:
                    return PermissionOperation.Download;
                default:
                    throw new Exception($"{nameof(ap.Id)} with value of {ap.Id} is not supported");
            }
        }

        public static Permission GetPermission(this AccessPermis ap)
        {
            if (ap == null)
                throw new ArgumentNullException(nameof(ap));
            // Val true maps to Allow and false to Deny, so Val=false gives Permission.Deny.
            return !ap.Val ? Permission.Deny : Permission.Allow;
        }
    }
}
