/*
 * Renders a block with two columns per content source, a property name and a mapping direction,
 * listing the moniker mappings each source has for a property id. The header writes the title over
 * the whole block, each source's name over its pair of columns and the labels Property and
 * Direction below. Each entity call writes one row per mapping, so one entity can take several
 * rows. The returned height tells the caller how far to move down.
 */
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
	public class AreaVaultContentSources : IArea<long>
	{
		private readonly EntityClassId _entityClassId;
		private readonly string _headerText;
		private readonly IContentSource[] _orderedContentSources;
		private readonly IGetMonikerMappingDirection _getMonikerMappingDirection;
		private readonly IGetMonikerDisplayName _getMonikerDisplayName;

		public AreaVaultContentSources(EntityClassId entityClassId, IContentSource[] orderedContentSources,
			IGetMonikerMappingDirection getMonikerMappingDirection, IGetMonikerDisplayName getMonikerDisplayName, string headerText)
		{
			_orderedContentSources = orderedContentSources;
			_entityClassId = entityClassId;
			_getMonikerMappingDirection = getMonikerMappingDirection;
			_headerText = headerText;
			_getMonikerDisplayName = getMonikerDisplayName;
		}

		public AreaDimensions CreateHeader(IExcelSheet excelSheet, Origin origin)
		{
			uint y = 0;
			var contentSourceExcelCell = excelSheet.CreateCell(origin.X, origin.Y + y++, _headerText);
			contentSourceExcelCell.Span((uint)(_orderedContentSources.Length * 2), 0);
			contentSourceExcelCell.Center();

			uint xOffset = 0;
			foreach (var contentSource in _orderedContentSources)
			{
				excelSheet.SetColumnWidth(origin.X + xOffset, 48);
				excelSheet.SetColumnWidth(origin.X + xOffset + 1, 11);
				var nameCell = excelSheet.CreateCell(origin.X + xOffset, origin.Y + y, contentSource.DisplayName);
				nameCell.Span(2, 0);
				nameCell.Center();
				excelSheet.CreateCell(origin.X + xOffset, origin.Y + y + 1, "Property").SetLeftBorderThick();
				excelSheet.CreateCell(origin.X + xOffset + 1, origin.Y + y + 1, "Direction");
				xOffset += 2;
			}
			// A height of 3 matches the title row, the source-name row and the label row.
			return new AreaDimensions((uint)(_orderedContentSources.Length*2) , 3);
		}

		public AreaDimensions CreateByEntity(IExcelSheet excelSheet, Origin origin, long entity)
		{
			uint xOffset = 0;
			foreach (var contentSource in _orderedContentSources)
			{
				// Each source starts again at the entity's top row; rows stack only within one
				// source's pair of columns.
				uint yOffset = 0;
				var monikerMappingDirections =
					_getMonikerMappingDirection.Request(_entityClassId, entity, contentSource.Id);
				if (monikerMappingDirections == null || monikerMappingDirections.Length == 0)
				{
					// A source without mappings still gets a blank cell with a thick left border
					// in the entity's first row.
					excelSheet.CreateCell(origin.X + xOffset, origin.Y + yOffset, string.Empty).SetLeftBorderThick();
				}
				else
				{
					foreach (var monikerMapping in monikerMappingDirections)
					{
						// Each moniker is turned into a display name through a separate lookup per
						// mapping.
						excelSheet.CreateCell(origin.X + xOffset, origin.Y + yOffset,
							_getMonikerDisplayName.Request(contentSource.Id, monikerMapping.Moniker)).SetLeftBorderThick();
						excelSheet.CreateCell(origin.X + xOffset + 1, origin.Y + yOffset++,
							monikerMapping.Direction.ToString());
					}
				}
				xOffset += 2;
			}
			// Requests the mappings again to size the row band. If every source has no mapping,
			// the height is 0 even though blank cells were written in the entity's row. A null
			// result counts as no mapping.
			var maxEntries = _orderedContentSources.Max(
				contentSource =>
					_getMonikerMappingDirection.Request(_entityClassId, entity, contentSource.Id)?.Length ?? 0);
			// Example: three sources with 3, 0 and 1 mappings give width 6 and height 3, so the
			// next entity starts three rows lower.
			return new AreaDimensions((uint)(_orderedContentSources.Length * 2), (uint)maxEntries);
		}
	}
}
