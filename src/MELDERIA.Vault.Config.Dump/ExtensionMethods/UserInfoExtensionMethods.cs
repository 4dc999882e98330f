/*
 * Attaches group membership to users by flattening every group's members into pairs, indexing them
 * by user id, then copying each user with its matched groups.
 */
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ExtensionMethods
{
    public static class UserInfoExtensionMethods
    {
        public static ParsedUserInfo[] Parse(this UserInfo[] userinfos, GroupInfo[] groupInfos)
        {
            var userGroupPairs = groupInfos
                .SelectMany(g => g.Users.Select(u => new {g = g.Group, u = u}))
                .ToArray();

            // Example: a user listed in groups A and B maps to [A, B].
            var userGroupLookup = userGroupPairs
                .GroupBy(u => u.u.Id)
                .ToDictionary(u => u.Key, g => g.Select(a => a.g).ToArray());

            return userinfos
                .Select(ui => new ParsedUserInfo
                {
                    User = ui.User,
                    Roles = ui.Roles,
                    Groups = userGroupLookup.TryGetValue(ui.User.Id, out var groups) ? groups : new Group[]{},
                    Vaults = ui.Vaults
                })
                .ToArray();
        }
    }
}
