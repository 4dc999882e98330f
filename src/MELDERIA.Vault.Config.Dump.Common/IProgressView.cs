using System.Threading;
using System.Threading.Tasks;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Shows the progress of a task until it ends; the view may cancel it through the source.
    /// </summary>
    public interface IProgressView : IProgressReporter
    {
        void ShowDialog(Task task, CancellationTokenSource cancelToken);
    }
}
