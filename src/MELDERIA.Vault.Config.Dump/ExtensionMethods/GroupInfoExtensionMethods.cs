/*
 * Turns group records, each listing its member groups, into parsed records that list the groups
 * each group belongs to. The member lists are flattened into parent/member pairs and inverted
 * through a lookup keyed by member id. Each record then gets its parents from that lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ExtensionMethods
{
    public static class GroupInfoExtensionMethods
    {
        public static IEnumerable<ParsedGroupInfo> Parse(this IEnumerable<GroupInfo> groupInfos)
        {
            // The input is materialized once so it can be enumerated twice, first for the pairs
            // and then for the result, without re-running a lazy source.
            GroupInfo[] allGroupInfosArray = groupInfos as GroupInfo[] ?? groupInfos.ToArray();

            Tuple<Group, Group>[] pairs = allGroupInfosArray.SelectMany(g => g.Groups.Select(member => new Tuple<Group, Group>(g.Group, member))).ToArray();

            // GroupBy makes the keys unique, so ToDictionary cannot throw on duplicates. For
            // example, if A and C both list B, key B.Id maps to [A, C].
            Dictionary<long, Group[]> groupMembershipDictionary = pairs
                    .GroupBy(g => g.Item2.Id)
                    .ToDictionary(g => g.Key, g => g.Select(t => t.Item1).ToArray());

            return allGroupInfosArray.Select(g =>
            {
                Group[] allGroups;
                return new ParsedGroupInfo
                {
                    Groups = groupMembershipDictionary.TryGetValue(g.Group.Id, out allGroups) ? allGroups : new Group[0],
                    Roles = g.Roles,
                    Vaults = g.Vaults,
                    Users = g.Users,
                    Group = g.Group
                };
            });
        }
    }
}
