/*
 * Converts a lifecycle transition access entry into a TransitionAccessControlEntity. The Allowed
 * flag becomes a Permission, and the entry's user or group id is resolved through the given
 * IProvider.
 */
using System;
using Autodesk.Connectivity.WebServices;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public static class TransAceExtensionMethods
    {
        /// <summary>
        /// A null ace or a null provider throws ArgumentNullException before any lookup is made.
        /// </summary>
        public static TransitionAccessControlEntity ToTransitionAccessControlEntity(this TransACE ace, IProvider<IUserGroup> userGroupProvider)
        {
            if(ace == null)
                throw new ArgumentNullException(nameof(ace));
            if(userGroupProvider == null)
                throw new ArgumentNullException(nameof(userGroupProvider));

            return new TransitionAccessControlEntity(GetPermission(ace), userGroupProvider.GetById(ace.UserGrpId));
        }

        public static Permission GetPermission(TransACE ace)
        {
            if (ace == null)
                throw new ArgumentNullException(nameof(ace));
            // true maps to Allow and false maps to Deny.
            return ace.Allowed ? Permission.Allow : Permission.Deny;
        }
    }
}
