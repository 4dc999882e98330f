/*
 * Renders a block of spreadsheet columns, one per category, marking with "X" which property ids
 * are assigned to which category. CreateHeader writes a title spanning the block in the first row
 * and the category names in the third row. Each CreateByEntity call then writes one row of marks
 * or blanks for one id. Both calls return the block's size, so a caller can place the next block
 * to the right and the next row below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
	public class AreaVaultCategories : IArea<long>
	{
		/// <summary>
		/// The array must not be empty, because First() below throws on an empty list. The factory
		/// shown returns an AreaNull instead of building this area with no categories.
		/// </summary>
		private readonly ICategory[] _categories;
		private readonly string _header;
		private readonly EntityClassId _entityClassId;
		private readonly IGetPropertyCategoryMapping _getPropertyCategoryMapping;

		public AreaVaultCategories(EntityClassId entityClassId, ICategory[] categories, string header,
			IGetPropertyCategoryMapping getPropertyCategoryMapping)
		{
			if (string.IsNullOrEmpty(header))
			{
				throw new ArgumentNullException(nameof(header));
			}
			_header = header;
			_getPropertyCategoryMapping = getPropertyCategoryMapping;
			_entityClassId = entityClassId;
			_categories = categories;
		}

		public AreaDimensions CreateHeader(IExcelSheet excelSheet, Origin origin)
		{
			var categoryHeader = excelSheet.CreateCell(origin.X, origin.Y, _header);
			categoryHeader.Span((uint)_categories.Length, 0);
			categoryHeader.Center();

			uint x = 0;
			var categoryHeaderLeftExcelCells = new List<IExcelCell>();
			foreach (var category in _categories)
			{
				excelSheet.SetColumnWidth(origin.X + x, 16);
				categoryHeaderLeftExcelCells.Add(excelSheet.CreateCell(origin.X + x++, origin.Y + 2, category.Name));
			}
			// Put some space between categories from the previous area/data from the left
			categoryHeaderLeftExcelCells.First().SetLeftBorderThick();

			// A height of 3 covers the title row, an empty second row and the category-name row
			// written at Y + 2.
			return new AreaDimensions((uint)_categories.Length, 3);
		}

		public AreaDimensions CreateByEntity(IExcelSheet excelSheet, Origin origin, long entity)
		{
			uint x = 0;
			var categoryRowExcelLeftCells = new List<IExcelCell>();
			foreach (var category in _categories)
			{
				// The lookup runs once per category for every entity. For example, 200 properties
				// and 5 categories make 1,000 calls.
				var value = _getPropertyCategoryMapping.IsPropertyAssignedToCategory(_entityClassId, category, entity) ? "X" : string.Empty;
				categoryRowExcelLeftCells.Add(excelSheet.CreateCell(origin.X + x++, origin.Y, value).Center());
			}
			// Put some space between categories from the previous area/data from the left
			categoryRowExcelLeftCells.First().SetLeftBorderThick();
			
			return new AreaDimensions((uint)_categories.Length, 1);
		}
	}
}
