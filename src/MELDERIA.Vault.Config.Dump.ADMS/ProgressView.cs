/*
 * Adapts the Vault framework's progress dialog to the application's own IProgressView by
 * forwarding each call to the wrapped framework view.
 */
using System.Threading;
using System.Threading.Tasks;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using Autodesk.DataManagement.Client.Framework;
using Autodesk.DataManagement.Client.Framework.Forms.Interfaces;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class ProgressView : Common.IProgressView
    {
        private readonly Autodesk.DataManagement.Client.Framework.Forms.Interfaces.IProgressView _progressView;

        public ProgressView(Autodesk.DataManagement.Client.Framework.Forms.Interfaces.IProgressView progressView)
        {
            _progressView = progressView;
        }

        /// <summary>
        /// Passes null as the second argument and forwards percComplete unchanged, including the
        /// default of -1.
        /// </summary>
        public void ReportProgress(string header, int percComplete = -1)
        {
            _progressView.ReportProgress(header, null, percComplete);
        }

        /// <summary>
        /// Hands the task and its cancellation source straight to the framework dialog.
        /// </summary>
        public void ShowDialog(Task task, CancellationTokenSource cancelToken)
        {
            _progressView.ShowDialog(task, cancelToken);
        }
    }
}
