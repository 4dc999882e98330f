using System;

namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// FirstName and LastName come from the user's profile attributes, not from the user record.
    /// </summary>
    public class User : IUserGroup
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public bool IsActive { get; set; }
        public bool IsSys { get; set; }
        public AuthTyp Auth { get; set; }
        public DateTime CreateDate { get; set; }
    }
}
