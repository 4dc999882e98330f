// Stand-in for the vault's client framework forms library: the progress dialog, as console lines.
using System;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.DataManagement.Client.Framework.Forms.Interfaces;

namespace Autodesk.DataManagement.Client.Framework.Forms
{
    /// <summary>Writes each report as one console line; Ctrl+C while it waits cancels the task's source.</summary>
    internal sealed class ConsoleProgressView : IProgressView
    {
        private readonly string _caption;
        private readonly string _detail;

        public ConsoleProgressView(string caption, string detail)
        {
            _caption = caption;
            _detail = detail;
        }

        public void ReportProgress(string header, string detail, int percentComplete)
        {
            var line = header ?? string.Empty;
            if (!string.IsNullOrEmpty(detail))
                line += (line.Length > 0 ? " - " : string.Empty) + detail;
            if (percentComplete >= 0)
                line += $" ({percentComplete}%)";
            Console.WriteLine(line);
        }

        public void ShowDialog(Task task, CancellationTokenSource cancellationTokenSource)
        {
            ConsoleCancelEventHandler onCancel = (sender, e) =>
            {
                // Keep the process alive: the task is asked to stop and ends in its own time.
                e.Cancel = true;
                if (!cancellationTokenSource.IsCancellationRequested)
                {
                    Console.WriteLine("Cancelling...");
                    cancellationTokenSource.Cancel();
                }
            };

            if (!string.IsNullOrEmpty(_caption) || !string.IsNullOrEmpty(_detail))
                ReportProgress(_caption, _detail, -1);

            Console.CancelKeyPress += onCancel;
            try
            {
                // Wait without throwing: a faulted or cancelled task is for the caller to inspect.
                ((IAsyncResult)task).AsyncWaitHandle.WaitOne();
            }
            finally
            {
                Console.CancelKeyPress -= onCancel;
            }
        }
    }
}
