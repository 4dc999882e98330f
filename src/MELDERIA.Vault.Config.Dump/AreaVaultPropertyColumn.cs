/*
 * One column of the property block: a required header, a required function that reads a value from
 * a PropDef, and a width.
 */
using System;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	public class AreaVaultPropertyColumn
	{
		private readonly string _header;
		private readonly Func<PropDef, object> _func;
		private readonly double _width;

		public AreaVaultPropertyColumn(string header, Func<PropDef, object> func, double width)
		{
			if (string.IsNullOrEmpty(header))
			{
				throw new ArgumentNullException(nameof(header));
			}
			_header = header;
			if (func == null)
			{
				throw new ArgumentNullException(nameof(func));
			}
			_func = func;
			_width = width;
		}

		public string Header => _header;
		public object GetValue(PropDef propDef)
		{
			// A null result becomes an empty string, so the sheet never receives null from a
			// column.
			return _func(propDef) ?? string.Empty;
		}

		public double Width => _width;
	}
}
