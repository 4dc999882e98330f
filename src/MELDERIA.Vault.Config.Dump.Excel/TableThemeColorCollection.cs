/*
 * Supplies table styles in rotation: each Setup call applies the next palette entry to a table and
 * its header range, then advances, so successive tables on one collection get different looks. The
 * default palette has six entries, each pairing a medium table style with white bold header text
 * on one of the six theme accent colors.
 */
using System;
using ClosedXML.Excel;
using MELDERIA.LinqExtensions;

namespace MELDERIA.Vault.Config.Dump.Excel;

/// <summary>
/// One palette entry; a null HeaderBackgroundColorFunc makes Setup paint the header white.
/// </summary>
public class TableThemeColor
{
    public XLColor HeaderTextForeGroundColor { get; set; }
    public XLTableTheme TableTheme { get; set; }
    public Func<IXLTheme, XLColor> HeaderBackgroundColorFunc { get; set; }
}

public class TableThemeColorCollection
{
	private readonly TableThemeColor[] _colors;
    private int _index;

    private TableThemeColorCollection(TableThemeColor[] colors)
    {
	    // An empty array is rejected too, because Setup takes the counter modulo the array length.
	    if(colors == null || colors.Length == 0)
	    {
		    throw new ArgumentNullException(nameof(colors));
	    }

	    _colors = colors;
    }

    public TableThemeColorCollection() :
	    this(new TableThemeColor[]
	    {
		    new() { TableTheme = XLTableTheme.TableStyleMedium2, 
			    HeaderTextForeGroundColor = XLColor.White, 
			    HeaderBackgroundColorFunc = (theme) => theme.Accent1
		    },
		    new() { TableTheme = XLTableTheme.TableStyleMedium3, 
			    HeaderTextForeGroundColor = XLColor.White, 
			    HeaderBackgroundColorFunc = (theme) => theme.Accent2
		    },
		    new() { TableTheme = XLTableTheme.TableStyleMedium4, 
			    HeaderTextForeGroundColor = XLColor.White, 
			    HeaderBackgroundColorFunc = (theme) => theme.Accent3
		    },
		    new() { TableTheme = XLTableTheme.TableStyleMedium5, 
			    HeaderTextForeGroundColor = XLColor.White, 
			    HeaderBackgroundColorFunc = (theme) => theme.Accent4
		    },
		    new() { TableTheme = XLTableTheme.TableStyleMedium6, 
			    HeaderTextForeGroundColor = XLColor.White, 
			    HeaderBackgroundColorFunc = (theme) => theme.Accent5
		    },
		    new() { TableTheme = XLTableTheme.TableStyleMedium7, 
			    HeaderTextForeGroundColor = XLColor.White, 
			    HeaderBackgroundColorFunc = (theme) => theme.Accent6
		    }
	    })
    {
    }

    public void Setup(IXLRange range, IXLTable table, IXLWorksheet sheet)
    {
	    // With six colors the seventh call gives index 0 and reuses the first entry.
	    int index = _index % _colors.Length;
	    TableThemeColor color = _colors[index];

		table.Theme = color.TableTheme;
	    // The accent is read from the workbook's theme at call time.
	    range.Style.Fill.BackgroundColor = color.HeaderBackgroundColorFunc == null ? XLColor.White : color.HeaderBackgroundColorFunc(sheet.Worksheet.Workbook.Theme);
	    range.Style.Font.Bold = true; 
	    range.Style.Font.FontColor = color.HeaderTextForeGroundColor;

	    _index++;
    }
}
