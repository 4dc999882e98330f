/*
 * Checks when SearchUtility.EnumeratePagedSearch stops asking for pages. It uses a fake service
 * that counts its calls and serves fixed pages. The Search helper forwards each bookmark to the
 * fake and hands the page, the new bookmark and the status back through
 * RegisterSearchMethodResults, then joins everything yielded into one string.
 */
using System;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using MELDERIA.Vault.Utility;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.Utility
{
    public class SearchUtilityTests
    {
        /// <summary>A search service whose bookmark is the number of the next page.</summary>
        private class PagedService
        {
            private readonly int _totalHits;
            private readonly string[][] _pages;

            public PagedService(int totalHits, params string[][] pages)
            {
                _totalHits = totalHits;
                _pages = pages;
            }

            public int Calls { get; private set; }

            public string[] Find(ref string bookmark, out SrchStatus status)
            {
                // An empty bookmark means the first page, and later bookmarks are parsed back to a
                // page index.
                var page = bookmark.Length == 0 ? 0 : int.Parse(bookmark);
                Calls++;
                bookmark = (page + 1).ToString();
                status = new SrchStatus { TotalHits = _totalHits };
                // Asking past the last page returns an empty array rather than failing.
                return page < _pages.Length ? _pages[page] : new string[0];
            }
        }

        private static string Search(PagedService service, Func<SrchStatus, bool> statusCheck) =>
            string.Join(" ", SearchUtility.EnumeratePagedSearch<PagedService, string>(service, (s, args) =>
            {
                var bookmark = args.Bookmark;
                var page = s.Find(ref bookmark, out var status);
                return args.RegisterSearchMethodResults(page, bookmark, status);
            }, statusCheck));

        [Fact]
        public void EnumeratePagedSearch_PagesUntilTheTotalAnEmptyPageOrARefusedStatus()
        {
            var upToTotal = new PagedService(5, new[] { "a", "b", "c" }, new[] { "d", "e" }, new[] { "f" });
            // The total of 5 is met after "a b c" and "d e", so the page holding "f" is never
            // requested and only two calls are made.
            Assert.Equal(("a b c d e", 2), (Search(upToTotal, s => true), upToTotal.Calls));

            var shortOfTotal = new PagedService(9, new[] { "a", "b" }, new[] { "c" });
            // The total of 9 is never reached, so the third call's empty page is what ends the
            // loop.
            Assert.Equal(("a b c", 3), (Search(shortOfTotal, s => true), shortOfTotal.Calls));

            var checks = 0;
            var refused = new PagedService(5, new[] { "a", "b" }, new[] { "c" }, new[] { "d", "e" });
            // The status check passes on its first call, since checks becomes 1, but fails on the
            // second, since 2 < 2 is false. The second page's "c" is then dropped, leaving "a b".
            Assert.Equal(("a b", 2), (Search(refused, s => ++checks < 2), refused.Calls));
        }
    }
}
