using System.Collections.Generic;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.Excel;

/// <summary>
/// Counts per distinct header string how often it has been seen.
/// </summary>
internal class EscapeColumnHeaderStrings
{
	private readonly Dictionary<string, int> _dictionary = new ();

    public void Reset() => _dictionary.Clear();

    public string EscapeString(string value)
    {
	    // First sighting is stored with count 0 and returned unchanged.
	    if(!_dictionary.TryGetValue(value, out int count))
	    {
		    _dictionary.Add(value, 0);
		    return value;
	    }

	    // The counter skips names already in the header, and the name it makes counts as seen.
	    do count++; while (_dictionary.ContainsKey(value + count));
	    _dictionary[value] = count;
	    _dictionary.Add(value + count, 0);
	    return value + count;
    }
}
