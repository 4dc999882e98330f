/*
 * Describes one spreadsheet column over row data of type T: a header, a width and a function that
 * picks the cell value from a row. The non-generic class is a factory, so the compiler can infer T
 * from the lambda.
 */
using System;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	public class AreaColumnValueProvider
	{
		public static IAreaColumnValueProvider<T> CreateColumn<T>(string header, double width, Func<T, object> getObjectFromRowDataFunc)
		{
			return new AreaColumnValueProvider<T>(header, width, getObjectFromRowDataFunc);
		}
	}

	public class AreaColumnValueProvider<TRowData> : IAreaColumnValueProvider<TRowData>
	{
		public AreaColumnValueProvider(string columnHeader, double width, Func<TRowData, object> getObjectFromRowDataFunc)
		{
			ColumnHeader = columnHeader;
			GetObjectFromRowDataFunc = getObjectFromRowDataFunc;
			Width = width;
		}

		public string ColumnHeader { get; }
		public double Width { get; }

		private Func<TRowData, object> GetObjectFromRowDataFunc { get; }

		public object GetColumnValue(TRowData rowData)
		{
			// A null row throws before the function runs. A null result from the function itself
			// is returned unchanged.
			if (rowData == null)
			{
				throw new ArgumentNullException(nameof(rowData));
			}

			return GetObjectFromRowDataFunc(rowData);
		}
	}
}
