/*
 * A category with its id, names, description and, as strings, the entity class ids it covers.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class Cat
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string SysName { get; set; }
        public string Descr { get; set; }
        public string[] EntClassIdArray { get; set; }
    }
}
