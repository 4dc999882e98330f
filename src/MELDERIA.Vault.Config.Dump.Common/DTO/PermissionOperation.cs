/*
 * Operations a permission can cover, valued 0 through 3 from Read to Download.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public enum PermissionOperation
    {
        Read, 
        Write, 
        Delete, 
        Download
    }
}
