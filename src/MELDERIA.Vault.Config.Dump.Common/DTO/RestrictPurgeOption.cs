/*
 * Four purge restriction choices valued 0 through 3; All is the zero and default value.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public enum RestrictPurgeOption
    {
        All, 
        FirstAndLast, 
        Last, 
        None
    }
}
