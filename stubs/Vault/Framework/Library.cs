// Stand-in for the vault's client framework library: its start-up call and its exception parser.
using System;
using Autodesk.Connectivity.WebServices;

namespace Autodesk.DataManagement.Client.Framework
{
    public static class Library
    {
        /// <summary>Nothing to set up in the stand-in; kept for its callers.</summary>
        public static void Initialize(bool isStandAlone)
        {
        }

        public static class ExceptionParser
        {
            /// <summary>
            /// A server fault reads "Error {code}: {message}"; any other exception gives its own
            /// message (a wrapper of a fault is not unwrapped, so its own words are kept).
            /// </summary>
            public static string GetMessage(Exception ex)
            {
                if (ex == null)
                    return string.Empty;
                if (ex is VaultServiceFaultException fault)
                    return $"Error {fault.ErrorCode}: {fault.Message}";
                return ex.Message;
            }
        }
    }
}
