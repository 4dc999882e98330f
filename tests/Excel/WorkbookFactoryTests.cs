using System.IO;
using System.Threading;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.Excel;
using MELDERIA.Vault.Config.Dump.Excel;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.Excel
{
    public class WorkbookFactoryTests
    {
        private class CancelledContext : IContext
        {
            /// <summary>
            /// A token built with true is cancelled before CreateWorkbook even begins.
            /// </summary>
            public CancellationToken CancellationToken => new CancellationToken(true);

            public void Progress(string progress, int percComplete = -1)
            {
            }
        }

        private class EmptySheetFactory : ISheetFactory
        {
            /// <summary>
            /// SheetNull gives the factory something to hold without adding content to the
            /// workbook.
            /// </summary>
            public ISheet Create(IExcelWorkbook workbook) => new SheetNull();

            public int Order => 0;
        }

        [Fact]
        public void CreateWorkbook_SavesNoFileWhenTheContextIsCancelled()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");

            new WorkbookFactory(new ISheetFactory[] { new EmptySheetFactory() }).CreateWorkbook(new CancelledContext(), path);

            // No file at the random path proves the save step was skipped.
            Assert.False(File.Exists(path));
        }
    }
}
