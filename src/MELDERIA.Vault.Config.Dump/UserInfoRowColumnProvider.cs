/*
 * Defines the users sheet columns. Each entry gives a header text, a number and a selector that
 * reads a value from a parsed user row. Because the method uses yield return, the columns come out
 * in the order written and fresh provider objects are created on each enumeration.
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
    public class UserInfoRowColumnProvider : IAreaRowColumnProvider<ParsedUserInfo>
    {
        public IEnumerable<IAreaColumnValueProvider<ParsedUserInfo>> GetColumns()
        {
            yield return new AreaColumnValueProvider<ParsedUserInfo>(
                "Id",
                5, info => info.User.Id);
            
            yield return new AreaColumnValueProvider<ParsedUserInfo>(
                "Name",
                15, info => info.User.Name);
            
            yield return new AreaColumnValueProvider<ParsedUserInfo>(
                "FirstName",
                15, info => info.User.FirstName);
            
            yield return new AreaColumnValueProvider<ParsedUserInfo>(
                "LastName",
                15, info => info.User.LastName);
            
            // Auth is converted to its string form; the other scalar columns pass the raw value.
            yield return new AreaColumnValueProvider<ParsedUserInfo>(
                "Authentication",
                15, info => info.User.Auth.ToString());

            yield return new AreaColumnValueProvider<ParsedUserInfo>(
                "Email",
                15, info => info.User.Email);
            
            yield return new AreaColumnValueProvider<ParsedUserInfo>(
                "IsActive",
                15, info => info.User.IsActive);
            
            yield return new AreaColumnValueProvider<ParsedUserInfo>(
                "IsSys",
                15, info => info.User.IsSys);
            
            yield return new AreaColumnValueProvider<ParsedUserInfo>(
                "CreateDate",
                15, info => info.User.CreateDate);
            
            // A null Vaults collection yields an empty string instead of throwing; names are
            // joined with ", ".
            yield return new AreaColumnValueProvider<ParsedUserInfo>(
                "Vaults",
                45, info => 
                    string.Join(", ", info.Vaults?.Select(v => v.Name) ?? Enumerable.Empty<string>()));
            
            // The same null handling applies to Roles.
            yield return new AreaColumnValueProvider<ParsedUserInfo>(
                "Roles",
                45, info => 
                    string.Join(", ", info.Roles?.Select(v => v.Name) ?? Enumerable.Empty<string>()));

            // This column lists only the groups on the parsed row itself, which is why it is
            // headed as direct memberships.
            yield return new AreaColumnValueProvider<ParsedUserInfo>(
                "Direct Group Memberships",
                45, info => 
                    string.Join(", ", info.Groups?.Select(v => v.Name) ?? Enumerable.Empty<string>()));
        }
    }
}
