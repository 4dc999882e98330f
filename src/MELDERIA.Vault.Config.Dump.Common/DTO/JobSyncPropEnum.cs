/*
 * Enumerates property sync choices with explicit values 0 to 4, where None is zero.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public enum JobSyncPropEnum
    {
        None = 0,
        SyncPropOnly = 1,
        SyncPropAndUpdateView = 2,
        SyncPropAndUpdatePdf = 3,
        SyncPropUpdateViewAndPdf = 4
    }
}
