/*
 * Turns a property moniker into a readable display name using a fixed table built in the
 * constructor. A moniker that is not in the table is returned unchanged, so any non-null moniker
 * yields either a table name or the moniker itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class GetMonikerDisplayName : IGetMonikerDisplayName
    {
        /// <summary>
        /// Maps exact moniker strings to display names; it is filled once in the constructor and
        /// only read afterwards.
        /// </summary>
        private readonly IDictionary<string, string> _dictionary;

        public GetMonikerDisplayName()
        {
            // Each inner array is a pair: element 0 is the moniker key and element 1 is the
            // display name. A key must match the incoming moniker character for character,
            // including the braced GUID and the segment after the last '!'.
            var tupleKeyValues =
                new[] {
                    new[] { "2!{F29F85E0-4FF9-1068-AB91-08002B27B3D9}!nvarchar", "Title" },
                    new[] { "3!{F29F85E0-4FF9-1068-AB91-08002B27B3D9}!nvarchar", "Subject" },
                    new[] { "4!{F29F85E0-4FF9-1068-AB91-08002B27B3D9}!nvarchar", "Author" },
                    new[] { "5!{F29F85E0-4FF9-1068-AB91-08002B27B3D9}!nvarchar", "Keywords" },
                    new[] { "6!{F29F85E0-4FF9-1068-AB91-08002B27B3D9}!nvarchar", "Comments" },
                    new[] { "9!{F29F85E0-4FF9-1068-AB91-08002B27B3D9}!nvarchar", "Rev Number" },
                    new[] { "14!{D5CDD502-2E9C-101B-9397-08002B2CF9AE}!nvarchar", "Manager" },
                    new[] { "15!{D5CDD502-2E9C-101B-9397-08002B2CF9AE}!nvarchar", "Company" },
                    new[] { "27!{D5CDD502-2E9C-101B-9397-08002B2CF9AE}!nvarchar", "Status" },
                    new[] { "Checked By!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "Checked By" },
                    new[] { "Cost!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!float(53)", "Cost" },
                    new[] { "Cost Center!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "Cost Center" },
                    new[] { "Content Center File!{B9600981-DEE8-4547-8D7C-E525B3A1727A}!bit", "Is Content" },
                    new[] { "Creation Time!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!datetime", "Creation Date" },
                    new[] { "Description!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "Description" },
                    new[] { "Designer!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "Designer" },
                    new[] { "Document SubType!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!uniqueidentifier", "Document SubType" },
                    new[] { "Document SubType Name!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "Document SubType Name" },
                    new[] { "DWG Creator Name!{B725F130-47EF-101A-A5F1-02608C9EEBAC}!nvarchar", "DWG Creator Name" },
                    new[] { "DWG Creator Version!{B725F130-47EF-101A-A5F1-02608C9EEBAC}!nvarchar", "DWG Creator Version" },
                    new[] { "Engineer!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "Engineer" },
                    new[] { "Engr Approved By!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "Engr Approved By" },
                    new[] { "GeoRSS!{B725F130-47EF-101A-A5F1-02608C9EEBAC}!nvarchar", "GeoRSS" },
                    new[] { "Material!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "Material" },
                    new[] { "Mfg Approved By!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "Mfg Approved By" },
                    new[] { "Part Number!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "Part Number" },
                    new[] { "Project!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "Project" },
                    new[] { "Stock Number!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "Stock Number" },
                    new[] { "User Status!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!nvarchar", "User Status" },
                };

            // ToDictionary throws ArgumentException on a duplicate key, so adding a moniker that
            // is already listed breaks construction. The default string comparer makes every
            // lookup case-sensitive.
            _dictionary = tupleKeyValues.ToDictionary(i => i[0], i => i[1]);
        }

        public string Request(long contentSourceId, string moniker)
        {
            // Example: "Cost!{32853F0F-3444-11D1-9E93-0060B03C1CA6}!float(53)" returns "Cost". The
            // same text in different case, or an unlisted moniker such as "Weight", is returned as
            // given, and a null moniker makes TryGetValue throw.
            return _dictionary.TryGetValue(moniker, out var friendlyName)
                ? friendlyName
                : moniker;
        }
    }
}
