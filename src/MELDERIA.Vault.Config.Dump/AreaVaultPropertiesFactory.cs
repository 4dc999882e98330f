/*
 * Builds the property-definition block with five fixed columns. Unlike the category and
 * content-source factories, it does not check product support. It returns an AreaNull only when no
 * entity ids are given.
 */
using System;
using System.Collections.Generic;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	public class AreaVaultPropertiesFactory : IAreaFactory<long>
	{
		private readonly IGetPropDefInfosByPropDefIds _getPropDefInfosByPropDefIds;

		public AreaVaultPropertiesFactory(IGetPropDefInfosByPropDefIds getPropDefInfosByPropDefIds)
		{
			_getPropDefInfosByPropDefIds = getPropDefInfosByPropDefIds;
		}

		public IArea<long> Create(VaultProduct requiredVaultProduct, EntityClassId entityClassId, string header,
			IEnumerable<long> entities)
		{
			if (string.IsNullOrEmpty(header))
			{
				throw new ArgumentNullException(nameof(header));
			}
			if (entities == null)
			{
				// We expect users may not care about Vault property definitions.
				return new AreaNull<long>();
			}

			// Widths are in the sheet's column-width units. Enabled passes the boolean itself as
			// the cell value instead of a string.
			var columns =
				new[]
				{
					new AreaVaultPropertyColumn("DisplayName", def => def.DispName, 30),
					new AreaVaultPropertyColumn("SystemName", def => def.SysName, 37),
					new AreaVaultPropertyColumn("DataType", def => def.Typ.ToString(), 11),
					new AreaVaultPropertyColumn("Type", def => def.IsSys ? "System" : "User Defined", 12),
					new AreaVaultPropertyColumn("Enabled", def => def.IsAct, 10)
				};

			// The definitions are fetched once here for all ids, not per row.
			return new AreaVaultProperties(_getPropDefInfosByPropDefIds.Request(entities), columns, header);
		}
	}
}
