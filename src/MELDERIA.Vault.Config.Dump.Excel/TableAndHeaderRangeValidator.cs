/*
 * Checks a table and header range before a table is built, rejecting null input, header
 * coordinates below 1, reversed header or table rows, and a header that does not end above the
 * table.
 */
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.Excel;

public class TableAndHeaderRangeValidator
{
    public bool Validate(TableAndHeaderRange tableAndHeaderRange)
    {
	    if(tableAndHeaderRange == null)
	    {
		    return false;
	    }

	    if(tableAndHeaderRange.HeaderRangeFirstCellColumn < 1 || 
	       tableAndHeaderRange.HeaderRangeFirstCellRow < 1)
	    {
		    return false;
	    }

	    if(tableAndHeaderRange.HeaderRangeFirstCellColumn > tableAndHeaderRange.HeaderRangeLastCellColumn)
	    {
		    return false;
	    }

	    if(tableAndHeaderRange.HeaderRangeFirstCellRow > tableAndHeaderRange.HeaderRangeLastCellRow)
	    {
		    return false;
	    }

	    // Header rows 1 to 1 with the table starting at row 2 pass; a table starting at row 1
	    // fails.
	    if(tableAndHeaderRange.HeaderRangeLastCellRow >= tableAndHeaderRange.TableRangeFirstCellRow)
	    {
		    return false;
	    }

	    if(tableAndHeaderRange.TableRangeFirstCellRow > tableAndHeaderRange.TableRangeLastCellRow)
	    {
		    return false;
	    }

	    return true;
    }
}
