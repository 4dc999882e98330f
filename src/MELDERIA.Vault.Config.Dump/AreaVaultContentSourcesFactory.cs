/*
 * Builds the content-source block for a sheet, or an empty AreaNull when the required product is
 * unsupported or the given entities use no content source. Sources are sorted by display name with
 * the invariant culture, so their column order does not depend on the machine's culture settings.
 * The mapping and display-name services are handed to the area for its per-entity lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	public class AreaVaultContentSourcesFactory : IAreaFactory<long>
	{
		private readonly IGetContentSourcesInUse _getContentSourcesInUse;
		private readonly IGetMonikerMappingDirection _getMonikerMappingDirection;
		private readonly IGetMonikerDisplayName _getMonikerDisplayName;
		private readonly IVaultProductSupportVerifier _vaultProductSupportVerifier;

		public AreaVaultContentSourcesFactory(IGetContentSourcesInUse getContentSourcesInUse,
			IGetMonikerMappingDirection getMonikerMappingDirection, IGetMonikerDisplayName getMonikerDisplayName, IVaultProductSupportVerifier vaultProductSupportVerifier)
		{
			_getContentSourcesInUse = getContentSourcesInUse;
			_getMonikerMappingDirection = getMonikerMappingDirection;
			_getMonikerDisplayName = getMonikerDisplayName;
			_vaultProductSupportVerifier = vaultProductSupportVerifier;
		}

		public IArea<long> Create(VaultProduct requiredVaultProduct, EntityClassId entityClassId, string header,
			IEnumerable<long> entities)
		{
			if (entities == null)
			{
				throw new ArgumentNullException(nameof(entities));
			}
			// An empty header is rejected as well as a null one, before any query runs.
			if (string.IsNullOrEmpty(header))
			{
				throw new ArgumentNullException(nameof(header));
			}

			// The argument checks come first, so bad arguments throw even when the product is
			// unsupported.
			if (!_vaultProductSupportVerifier.IsProductSupported(requiredVaultProduct))
			{
				return new AreaNull<long>();
			}

			var contentSources =
				_getContentSourcesInUse.Request(entityClassId, entities).OrderBy(c => c.DisplayName, StringComparer.InvariantCulture).ToArray();
			if (contentSources.Length == 0)
			{
				return new AreaNull<long>();
			}

			return new AreaVaultContentSources(entityClassId, contentSources, _getMonikerMappingDirection,
				_getMonikerDisplayName, header);
		}
	}
}
