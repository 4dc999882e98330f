/*
 * Shared helper that turns an access control list of any type into AccessControlEntity DTOs. The
 * caller supplies both the emptiness test and the per-entry conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal static class ACLExtensionBaseMethods
    {
        internal static IReadOnlyCollection<AccessControlEntity> ToAccessControlEntity<T>(
            T acl,
            IProvider<IUserGroup> userGroupProvider,
            Func<T, bool> funcResultEmptyArray,
            Func<T, IProvider<IUserGroup>, IEnumerable<AccessControlEntity>> func)
        {
            // The provider is checked before the emptiness test, so a null provider throws even
            // for an empty list.
            if (userGroupProvider == null)
                throw new ArgumentNullException(nameof(userGroupProvider));
            // ToArray forces the conversion and its provider lookups to run once, here.
            return funcResultEmptyArray(acl)
                ? new AccessControlEntity[0]
                : func(acl, userGroupProvider).ToArray();
        }
    }
}
