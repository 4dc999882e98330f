// Stand-in for the vault's client framework forms library: the progress view interface.
using System.Threading;
using System.Threading.Tasks;

namespace Autodesk.DataManagement.Client.Framework.Forms.Interfaces
{
    public interface IProgressView
    {
        /// <summary>Shows a report; a percentage below 0 means none is known.</summary>
        void ReportProgress(string header, string detail, int percentComplete);

        /// <summary>
        /// Shows the view until the task has ended (however it ended; the caller inspects the
        /// task). Cancelling the view cancels the source handed in.
        /// </summary>
        void ShowDialog(Task task, CancellationTokenSource cancellationTokenSource);
    }
}
