/*
 * Carries the cancellation token and forwards progress messages to the injected reporter for code
 * that receives an IContext.
 */
using System;
using System.Threading;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump
{
    public class Context : IContext
    {
        private readonly IProgressReporter _progressView;

        public Context(CancellationToken cancellationToken, IProgressReporter progressView)
        {
            CancellationToken = cancellationToken;
            // A null reporter throws here, at construction, instead of failing later at the first
            // Progress call.
            if (progressView == null) throw new ArgumentNullException(nameof(progressView));
            _progressView = progressView;
        }
        public CancellationToken CancellationToken { get; private set; }
        /// <summary>
        /// When no percentage is given, percComplete stays -1, and that value is passed through
        /// unchanged.
        /// </summary>
        public void Progress(string progress, int percComplete = -1)
        {
            _progressView.ReportProgress(progress, percComplete);
        }
    }
}
