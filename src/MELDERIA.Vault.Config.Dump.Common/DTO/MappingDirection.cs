/*
 * Two-value enum telling whether a mapping reads or writes; Read is zero and default.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public enum MappingDirection
    {
        Read,
        Write
    }
}
