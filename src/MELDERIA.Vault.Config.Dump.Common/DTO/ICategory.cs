/*
 * Read-only contract exposing a category's numeric Id and its Name.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public interface ICategory
    {
        long Id { get; }
        string Name { get; }
    }
}
