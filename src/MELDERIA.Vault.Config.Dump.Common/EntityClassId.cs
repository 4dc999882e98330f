/*
 * Names the five entity classes as fixed instances, each pairing the short code the server uses
 * with a readable name.
 */
namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// The entity classes of the vault, by the id the server uses.
    /// </summary>
    public class EntityClassId
    {
        public static readonly EntityClassId File = new EntityClassId("FILE", "File");
        public static readonly EntityClassId Folder = new EntityClassId("FLDR", "Folder");
        public static readonly EntityClassId Item = new EntityClassId("ITEM", "Item");
        public static readonly EntityClassId CustomObject = new EntityClassId("CUSTENT", "Custom Object");
        public static readonly EntityClassId ChangeOrders = new EntityClassId("CO", "Change Order");

        /// <summary>
        /// Private, so the five fields above are the only instances, and with no Equals override,
        /// code can compare them by reference.
        /// </summary>
        private EntityClassId(string id, string displayName)
        {
            Id = id;
            DisplayName = displayName;
        }

        public string Id { get; }
        public string DisplayName { get; }
    }
}
