/*
 * Renders transition access entries as "group name: permission" text and joins a collection of
 * them with "; ".
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
    public static class TransitionAccessControlEntityExtensionMethods
    {
        public static string RenderAces(this IReadOnlyCollection<TransitionAccessControlEntity> aces)
        {
            return string.Join("; ", aces.Select(ace => Render(ace)));
        }

        public static string Render(this TransitionAccessControlEntity tace)
        {
            // A null entry renders as an empty string, so [a, null] joins to "A: X; ".
            if (tace == null)
            {
                return string.Empty;
            }

            return $"{tace.UserGroup.Name}: {tace.Permission}";
        }
    }
}
