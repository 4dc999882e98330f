using System.Diagnostics;

namespace MELDERIA.Vault.Config.Dump
{
	/// <summary>
	/// Hands the file to the shell, which opens it with the default program (xdg-open on Linux).
	/// </summary>
	public class OpenFileByShell : IOpenFileByShell
	{
		public void Execute(string fullfilename)
		{
			Process.Start(new ProcessStartInfo(fullfilename) { UseShellExecute = true });
		}
	}
}
