/*
 * Renders a block of property-definition columns; each column supplies its own header, width and
 * value. The constructor indexes the definitions by id, and each entity passed in is a definition
 * id that produces exactly one row.
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
	public class AreaVaultProperties : IArea<long>
	{
		private readonly IDictionary<long, PropDef> _propDefs;
		private readonly AreaVaultPropertyColumn[] _columns;
		private readonly string _header;

		public AreaVaultProperties(IEnumerable<PropDefInfo> propDefInfos, AreaVaultPropertyColumn[] columns,
			string header)
		{
			// ToDictionary throws if two infos share the same definition id.
			_propDefs = propDefInfos.ToDictionary(p => p.PropDef.Id, p => p.PropDef);
			_columns = columns;
			_header = header;
		}

		public AreaDimensions CreateHeader(IExcelSheet excelSheet, Origin origin)
		{
			var propDefHeader = excelSheet.CreateCell(origin.X, origin.Y, _header);
			propDefHeader.Span((uint)_columns.Length, 0);
			propDefHeader.Center();

			uint x = 0;
			foreach (var column in _columns)
			{
				excelSheet.SetColumnWidth(origin.X + x, column.Width);
				excelSheet.CreateCell(origin.X + x++, origin.Y + 2, column.Header);
			}

			// A height of 3 covers the title row, an empty row and the column headers at Y + 2.
			return new AreaDimensions((uint)_columns.Length, 3);
		}

		public AreaDimensions CreateByEntity(IExcelSheet excelSheet, Origin origin, long entity)
		{
			// An id that the lookup service did not return throws KeyNotFoundException here.
			var propDef = _propDefs[entity];

			uint x = 0;
			foreach (var column in _columns)
			{
				excelSheet.CreateCell(origin.X + x++, origin.Y, column.GetValue(propDef));
			}

			return new AreaDimensions((uint)_columns.Length, 1);
		}
	}
}
