/*
 * Settable contract for a user or group holding Id, Name, active and system flags, and an AuthTyp
 * value.
 */
namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public interface IUserGroup
    {
        long Id { get; set; }
        string Name { get; set; }
        bool IsActive { get; set; }
        bool IsSys { get; set; }
        AuthTyp Auth { get; set; }
    }
}
