namespace MELDERIA.Vault.Config.Dump
{
	/// <summary>
	/// The start: runs the application with the command line and returns its exit code.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			return new ApplicationClass().Execute(args);
		}
	}
}
