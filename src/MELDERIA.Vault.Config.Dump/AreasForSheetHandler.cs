/*
 * Lays out several areas side by side on one sheet. It writes every header left to right, then one
 * band of rows per entity across all areas, and finally one table per area over its header and
 * data rows. The header height is the tallest header, and each entity band is as tall as its
 * tallest area. Cancellation is checked after the headers and before each area's entity call; an
 * early return skips the tables and the freeze.
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
	public class AreasForSheetHandler<T>
	{
		private readonly IArea<T>[] _areas;

		public AreasForSheetHandler(params IArea<T>[] areas)
		{
			_areas = areas;
		}

		public AreaDimensions Create(IContext context, IExcelSheet excelSheet, Origin origin,
			IEnumerable<T> entities)
		{
			// Iterate through areas and create the header for all areas. Keep track of their dimensions in totalUsedDimensions.
			// Keeps track of total number of columns. Necessary to create table.
			var nextOrigin = new Origin(origin.X, origin.Y);
			var totalUsedDimensions = new List<AreaDimensions>();
			foreach (var area in _areas)
			{
				var areaUsedDimensions = area.CreateHeader(excelSheet, nextOrigin);
				nextOrigin = new Origin(nextOrigin.X + areaUsedDimensions.Width, nextOrigin.Y);
				totalUsedDimensions.Add(areaUsedDimensions);
			}
			// Max throws on an empty sequence, so at least one area must be passed.
			var maxHeaderHeight = totalUsedDimensions.Max(d => d.Height);

			if (context.CancellationToken.IsCancellationRequested)
			{
				return default(AreaDimensions);
			}

			// Then create entities. Keep track of total entity heights.
			nextOrigin = new Origin(origin.X, origin.Y + maxHeaderHeight);
			uint totalEntityHeight = 0;
			foreach (var entity in entities)
			{
				var perEntityAreaDimensions = new List<AreaDimensions>();
				foreach (var area in _areas)
				{
					if (context.CancellationToken.IsCancellationRequested)
					{
						return default(AreaDimensions);
					}

					var areaUsedDimensions = area.CreateByEntity(excelSheet, nextOrigin, entity);
					nextOrigin = new Origin(nextOrigin.X + areaUsedDimensions.Width, nextOrigin.Y);
					perEntityAreaDimensions.Add(areaUsedDimensions);
				}
				// Example: areas returning heights 1, 3 and 0 move the next entity down 3 rows.
				nextOrigin = new Origin(origin.X, nextOrigin.Y + perEntityAreaDimensions.Max(d => d.Height));
				totalEntityHeight += perEntityAreaDimensions.Max(d => d.Height);
			}

			// Finally, create table
			var xStart = origin.X;
			foreach (var d in totalUsedDimensions)
			{
				// Example: origin (0,0), header height 3, 10 entity rows and a first area of width
				// 5 give columns 0 to 4, header rows 0 to 2 and a last data row of 12.
				excelSheet.CreateTableAndHeader(new TableAndHeaderRange(xStart, xStart + d.Width - 1, origin.Y,
					origin.Y + maxHeaderHeight - 1, origin.Y + maxHeaderHeight + totalEntityHeight - 1));
				xStart += d.Width;
			}

			excelSheet.Freeze(origin.Y + maxHeaderHeight - 1, origin.X);

			// Every return path gives the default value, so callers get no size from this method.
			return default(AreaDimensions);
		}
	}
}
