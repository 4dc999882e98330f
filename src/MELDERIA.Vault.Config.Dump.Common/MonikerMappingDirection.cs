/*
 * An immutable pair of a moniker and its mapping direction, set once in the constructor.
 * IGetMonikerMappingDirection returns arrays of these.
 */
namespace MELDERIA.Vault.Config.Dump.Common
{
    public class MonikerMappingDirection
    {
        public MonikerMappingDirection(string moniker, MappingDirection direction)
        {
            Moniker = moniker;
            Direction = direction;
        }

        public string Moniker { get; }
        public MappingDirection Direction { get; }
    }
}
