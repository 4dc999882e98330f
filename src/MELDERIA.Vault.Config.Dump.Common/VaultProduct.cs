/*
 * Lists the four server editions as fixed instances. Each pairs the product name that is matched
 * against what the server reports with a name for display. Matching must use ProductName, because
 * for Professional it does not follow the pattern of the display name.
 */
namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// The editions of the vault server, by the product name the server reports.
    /// </summary>
    public class VaultProduct
    {
        public static readonly VaultProduct Vault = new VaultProduct("Autodesk.Vault", "Vault Basic");
        public static readonly VaultProduct VaultWorkGroup = new VaultProduct("Autodesk.Vault.Workgroup", "Vault Workgroup");
        public static readonly VaultProduct VaultCollaboration = new VaultProduct("Autodesk.Vault.Collaboration", "Vault Collaboration");
        public static readonly VaultProduct VaultProfessional = new VaultProduct("Autodesk.Productstream", "Vault Professional");

        /// <summary>
        /// Private, so these four fields are the only instances, and with no Equals override, two
        /// values are equal only when they are the same field.
        /// </summary>
        private VaultProduct(string productName, string displayName)
        {
            ProductName = productName;
            DisplayName = displayName;
        }

        public string ProductName { get; }
        public string DisplayName { get; }
    }
}
