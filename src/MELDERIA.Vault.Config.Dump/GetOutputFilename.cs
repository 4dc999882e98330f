/*
 * Builds a timestamped .xlsx path in a MELDERIA subfolder of the temp directory; two calls within
 * the same tenth of a second get the same name.
 */
using System;
using System.IO;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump
{
	public class GetOutputFilename : IGetOutputFilename
	{
		private const string SubFolderPath = "MELDERIA";

		public string Request()
		{
			var file = $"MELDERIA.Vault.Config.Dump_{DateTime.Now:yyyy.MM.dd_HH.mm.ss.f}.xlsx";
			return Path.Combine(Path.GetTempPath(), SubFolderPath, file);
		}
	}
}
