/*
 * Renders access control entries as one readable line: each entry becomes its group name followed
 * by its operation and permission pairs, and entries are joined with semicolons.
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	public static class AccessControlEntityExtensionMethods
	{
		public static string RenderAces(this IReadOnlyCollection<AccessControlEntity> aces)
		{
			if (aces != null)
			{
				// A null entry inside a non-null collection renders as an empty string, which
				// leaves an empty segment between two separators.
				return string.Join("; ", aces.Select(ace => ace.Render()));
			}
			return string.Empty;
		}

		public static string Render(this AccessControlEntity ace)
		{
			if (ace == null)
			{
				return string.Empty;
			}
			// Example: group G with pairs (A, P1) and (B, P2) renders as "G: A: P1, B: P2".
			return ace.UserGroup.Name + ": " +
				   string.Join(", ", ace.PermissionInfos.Select(pe => $"{pe.PermissionOperation}: {pe.Permission}"));
		}
	}
}
