using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump
{
	/// <summary>
	/// Writes the workbook in a task while the progress view is shown, then opens the file.
	/// </summary>
	public class RunExportInTask
	{
		private readonly IOpenFileByShell _openFileByShell;

		public RunExportInTask(IOpenFileByShell openFileByShell)
		{
			_openFileByShell = openFileByShell;
		}

		/// <summary>
		/// A failure in the task is thrown again here; a cancelled export leaves no file to open.
		/// </summary>
		public void RunAsTask(IADMS adms, IWorkbookFactory workbookFactory, IGetOutputFilename outputFilename, string productName)
		{
			var filename = outputFilename.Request();
			var progressView = adms.GetProgressView(productName);
			using (var cancellationTokenSource = new CancellationTokenSource())
			{
				var context = new Context(cancellationTokenSource.Token, progressView);
				var task = Task.Run(() => workbookFactory.CreateWorkbook(context, filename));
				progressView.ShowDialog(task, cancellationTokenSource);
				task.GetAwaiter().GetResult();

				if (!cancellationTokenSource.IsCancellationRequested && File.Exists(filename))
				{
					_openFileByShell.Execute(filename);
				}
			}
		}
	}
}
