/*
 * Reports progress under a header, with percComplete set to -1 when the caller gives none.
 */
namespace MELDERIA.Vault.Config.Dump.Common
{
    public interface IProgressReporter
    {
        void ReportProgress(string header, int percComplete = -1);
    }
}
