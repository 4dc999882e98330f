namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Columns and rows used by an area.
    /// </summary>
    public struct AreaDimensions
    {
        public AreaDimensions(uint width, uint height)
        {
            Width = width;
            Height = height;
        }

        public uint Width { get; }
        public uint Height { get; }
    }
}
