/*
 * Enumerates four folder-to-file security modes with implicit values 0 through 3, None being zero.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public enum FolderFileSecurityModeEnum
    {
        None,
        ApplyACL,
        RemoveACL,
        UseFolderSecurity,
    }
}
