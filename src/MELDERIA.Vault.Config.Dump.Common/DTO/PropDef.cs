/*
 * A property definition: its id, display and system names, its type as a string, and its system
 * and active flags.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class PropDef
    {
        public long Id { get; set; }
        public string DispName { get; set; }
        public string SysName { get; set; }
        public string Typ { get; set; }
        public bool IsSys { get; set; }
        public bool IsAct { get; set; }
    }
}
