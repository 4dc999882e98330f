// Stand-in for the vault's client framework forms library: a console progress view instead of a
// progress dialog.
using Autodesk.DataManagement.Client.Framework.Forms.Interfaces;

namespace Autodesk.DataManagement.Client.Framework.Forms
{
    public static class Library
    {
        /// <summary>Nothing to set up in the stand-in; kept for its callers.</summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// A progress view that writes to the console. The owner window and the last value (the
        /// callers pass -1) mean nothing on a console and are not used.
        /// </summary>
        public static IProgressView GetProgressView(string caption, string detail, object owner, int initialPercent)
        {
            return new ConsoleProgressView(caption, detail);
        }
    }
}
