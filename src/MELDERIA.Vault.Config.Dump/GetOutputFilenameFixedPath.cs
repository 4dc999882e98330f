/*
 * Returns the same caller-given output path on every call; a null path is rejected at
 * construction, so Request never returns null.
 */
using System;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump
{
	public class GetOutputFilenameFixedPath : IGetOutputFilename
	{
		private readonly string _fixedPath;

		public GetOutputFilenameFixedPath(string fixedPath)
		{
			if (fixedPath == null)
			{
				throw new ArgumentNullException(nameof(fixedPath));
			}
			_fixedPath = fixedPath;
		}

		public string Request()
		{
			return _fixedPath;
		}
	}
}
