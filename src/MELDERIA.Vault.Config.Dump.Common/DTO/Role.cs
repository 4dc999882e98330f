namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// Members that the server does not send, IsSys and Descr, stay empty.
    /// </summary>
    public class Role
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public bool IsSys { get; set; }
        public string Descr { get; set; }
    }
}
