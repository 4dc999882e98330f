/*
 * Decides whether a categories block appears on a sheet and builds it. It returns an empty
 * AreaNull when the required product is unsupported or when none of the given entities uses a
 * category. Otherwise it returns an AreaVaultCategories with the categories sorted by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	public class AreaVaultCategoriesFactory : IAreaFactory<long>
	{
		private readonly IGetCategoriesInUse _getCategoriesInUse;
		private readonly IGetPropertyCategoryMapping _getPropertyCategoryMapping;
		private readonly IVaultProductSupportVerifier _vaultProductSupportVerifier;

		public AreaVaultCategoriesFactory(IGetCategoriesInUse getCategoriesInUse,
			IGetPropertyCategoryMapping getPropertyCategoryMapping,
			IVaultProductSupportVerifier vaultProductSupportVerifier)
		{
			_getCategoriesInUse = getCategoriesInUse;
			_getPropertyCategoryMapping = getPropertyCategoryMapping;
			_vaultProductSupportVerifier = vaultProductSupportVerifier;
		}

		public IArea<long> Create(VaultProduct requiredVaultProduct, EntityClassId entityClassId, string header,
			IEnumerable<long> entities)
		{
			if (entities == null)
			{
				throw new ArgumentNullException(nameof(entities));
			}
			// Only null is rejected here. An empty header passes this check and then throws in the
			// AreaVaultCategories constructor, after the category query has already run.
			if (header == null)
			{
				throw new ArgumentNullException(nameof(header));
			}

			if (!_vaultProductSupportVerifier.IsProductSupported(requiredVaultProduct))
			{
				return new AreaNull<long>();
			}

			// OrderBy with no comparer sorts names with the default culture-sensitive string
			// comparison.
			var orderedCategories = _getCategoriesInUse.Request(entityClassId, entities).OrderBy(c => c.Name).ToArray();

			if (orderedCategories.Length == 0)
			{
				return new AreaNull<long>();
			}

			return new AreaVaultCategories(entityClassId, orderedCategories, header, _getPropertyCategoryMapping);
		}
	}
}
