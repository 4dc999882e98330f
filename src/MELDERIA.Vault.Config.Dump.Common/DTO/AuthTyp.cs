namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// How a user or group signs in: the vault's own accounts or the directory's.
    /// </summary>
    public enum AuthTyp
    {
        Vault,
        ActiveDir
    }
}
