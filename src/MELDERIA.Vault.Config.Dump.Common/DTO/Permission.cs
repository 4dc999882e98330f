/*
 * Allow or Deny outcome; Allow, as the zero value, is what a default instance holds.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public enum Permission
    {
        Allow,
        Deny
    }
}
