namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Top-left cell of an area; X is the column and Y the row, both 1-based.
    /// </summary>
    public struct Origin
    {
        public Origin(uint x, uint y)
        {
            X = x;
            Y = y;
        }

        public uint X { get; }
        public uint Y { get; }
    }
}
