// Stand-in for the vault's client library's admin web service, and for the vault server behind
// it: answers from the vault data file that the login loaded.
using System.Linq;
using StandIn.VaultServer;

namespace Autodesk.Connectivity.WebServices
{
    public class AdminService
    {
        private readonly Session _session;

        internal AdminService(Session session)
        {
            _session = session;
        }

        public User[] GetAllUsers() =>
            _session.Open().Users.Select(ToUser).ToArray();

        /// <summary>One info per id, in the order asked; an unknown id is a fault.</summary>
        public UserInfo[] GetUserInfosByUserIds(long[] userIds)
        {
            var data = _session.Open();
            return Session.Require(userIds, nameof(userIds))
                .Select(id => Session.Find(data.Users, u => u.Id, id, "user"))
                .Select(u => new UserInfo
                {
                    User = ToUser(u),
                    Roles = Roles(data, u.Roles),
                    Vaults = Vaults(data, u.Vaults)
                })
                .ToArray();
        }

        public Group[] GetAllGroups() =>
            _session.Open().Groups.Select(ToGroup).ToArray();

        /// <summary>One info per id, in the order asked, with the group's direct member users and groups.</summary>
        public GroupInfo[] GetGroupInfosByGroupIds(long[] groupIds)
        {
            var data = _session.Open();
            return Session.Require(groupIds, nameof(groupIds))
                .Select(id => Session.Find(data.Groups, g => g.Id, id, "group"))
                .Select(g => new GroupInfo
                {
                    Group = ToGroup(g),
                    Groups = g.Groups.Select(id => ToGroup(Session.Find(data.Groups, m => m.Id, id, "group"))).ToArray(),
                    Users = g.Users.Select(id => ToUser(Session.Find(data.Users, m => m.Id, id, "user"))).ToArray(),
                    Roles = Roles(data, g.Roles),
                    Vaults = Vaults(data, g.Vaults)
                })
                .ToArray();
        }

        public Role[] GetAllRoles() =>
            _session.Open().Roles.Select(r => new Role { Id = r.Id, Name = r.Name }).ToArray();

        public ServerCfg GetServerConfiguration() =>
            new ServerCfg
            {
                CtntSrcArray = _session.Open().ContentSources
                    .Select(c => new CtntSrc { Id = c.Id, SysName = c.SysName, DispName = c.DisplayName })
                    .ToArray()
            };

        /// <summary>ActiveDirMap lists only the definitions mapped to a directory attribute.</summary>
        public ProfileAttrDef[] GetProfileAttributeDefs(ProfileAssoc assoc) =>
            _session.Open().ProfileAttributeDefs
                .Where(a => assoc != ProfileAssoc.ActiveDirMap || !string.IsNullOrEmpty(a.ActiveDirMap))
                .Select(a => new ProfileAttrDef { Id = a.Id, ActiveDirMap = a.ActiveDirMap })
                .ToArray();

        /// <summary>
        /// The values held for the given users or groups and attribute definitions; a user or
        /// group without a value for an attribute gives no entry. Unknown ids are a fault.
        /// </summary>
        public ProfileAttr[] GetProfileAttributes(long[] userGroupIds, long[] attrIds)
        {
            var data = _session.Open();
            var attributes = Session.Require(attrIds, nameof(attrIds))
                .Select(id => Session.Find(data.ProfileAttributeDefs, a => a.Id, id, "profile attribute").Id)
                .ToArray();
            return Session.Require(userGroupIds, nameof(userGroupIds))
                .SelectMany(id =>
                {
                    var profile = data.Users.FirstOrDefault(u => u.Id == id)?.Profile
                                  ?? data.Groups.FirstOrDefault(g => g.Id == id)?.Profile
                                  ?? throw Fault.NotFound("user or group", id);
                    return profile
                        .Where(v => attributes.Contains(v.Attribute))
                        .Select(v => new ProfileAttr { UserGrpId = id, AttrId = v.Attribute, Value = v.Value });
                })
                .ToArray();
        }

        private static User ToUser(UserData u) =>
            new User
            {
                Id = u.Id,
                Name = u.Name,
                IsAct = u.IsActive,
                IsSys = u.IsSystem,
                Auth = u.Auth,
                Email = u.Email,
                CreateDate = u.CreateDate
            };

        private static Group ToGroup(GroupData g) =>
            new Group
            {
                Id = g.Id,
                Name = g.Name,
                IsAct = g.IsActive,
                IsSys = g.IsSystem,
                Auth = g.Auth,
                CreateDate = g.CreateDate
            };

        private static Role[] Roles(VaultData data, long[] ids) =>
            ids.Select(id => Session.Find(data.Roles, r => r.Id, id, "role"))
                .Select(r => new Role { Id = r.Id, Name = r.Name })
                .ToArray();

        private static KnowledgeVault[] Vaults(VaultData data, long[] ids) =>
            ids.Select(id => Session.Find(data.Vaults, v => v.Id, id, "vault"))
                .Select(v => new KnowledgeVault { Id = v.Id, Name = v.Name })
                .ToArray();
    }
}
