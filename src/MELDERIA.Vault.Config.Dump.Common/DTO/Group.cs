/*
 * A user group implementing IUserGroup, with active, system and authentication-type settings and
 * its creation time.
 */
using System;

namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    public class Group : IUserGroup
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public bool IsSys { get; set; }
        public AuthTyp Auth { get; set; }
        public DateTime CreateDate { get; set; }
    }
}
