/*
 * Tells whether the connected server supports a given VaultProduct edition.
 */
namespace MELDERIA.Vault.Config.Dump.Common
{
    public interface IVaultProductSupportVerifier
    {
        bool IsProductSupported(VaultProduct requiredProduct);
    }
}
