/*
 * Read-only contract exposing a numeric Id plus separate system and display names.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public interface IContentSource
    {
        long Id { get; }
        string SysName { get; }
        string DisplayName { get; }
    }
}
