/*
 * Defines the columns of the groups sheet, each with a header text, a number and a function that
 * reads its cell value from a parsed group.
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	public class GroupInfoRowColumnProvider : IAreaRowColumnProvider<ParsedGroupInfo>
	{
		/// <summary>
		/// An iterator, so each enumeration creates fresh column providers in this fixed order.
		/// </summary>
		public IEnumerable<IAreaColumnValueProvider<ParsedGroupInfo>> GetColumns()
		{
			yield return new AreaColumnValueProvider<ParsedGroupInfo>("Id", 5, info => info.Group.Id);
			yield return new AreaColumnValueProvider<ParsedGroupInfo>("Name", 15, info => info.Group.Name);
			yield return new AreaColumnValueProvider<ParsedGroupInfo>("Authentication", 15, info => info.Group.Auth.ToString());
			yield return new AreaColumnValueProvider<ParsedGroupInfo>("IsActive", 15, info => info.Group.IsActive);
			yield return new AreaColumnValueProvider<ParsedGroupInfo>("IsSys", 15, info => info.Group.IsSys);
			yield return new AreaColumnValueProvider<ParsedGroupInfo>("CreateDate", 15, info => info.Group.CreateDate);
			// A null list gives an empty cell instead of an exception; names are joined with a
			// comma and a space, so vaults A and B give "A, B".
			yield return new AreaColumnValueProvider<ParsedGroupInfo>("Vaults", 45, info => string.Join(", ", info.Vaults?.Select(v => v.Name) ?? Enumerable.Empty<string>()));
			yield return new AreaColumnValueProvider<ParsedGroupInfo>("Roles", 45, info => string.Join(", ", info.Roles?.Select(v => v.Name) ?? Enumerable.Empty<string>()));
			yield return new AreaColumnValueProvider<ParsedGroupInfo>("Direct Group Memberships", 45, info => string.Join(", ", info.Groups?.Select(v => v.Name) ?? Enumerable.Empty<string>()));
		}
	}
}
