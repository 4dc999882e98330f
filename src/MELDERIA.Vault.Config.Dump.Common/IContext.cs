using System.Threading;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Handed to every sheet while the workbook is written: cancellation and progress.
    /// </summary>
    public interface IContext
    {
        CancellationToken CancellationToken { get; }
        void Progress(string progress, int percComplete = -1);
    }
}
