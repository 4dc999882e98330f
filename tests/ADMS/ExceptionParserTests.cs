/*
 * Checks the parser's message formats. A server fault gives "Error <code>: <text>". Any other
 * exception gives its message followed by each inner exception's message, one per line.
 */
using System;
using System.IO;
using Autodesk.Connectivity.WebServices;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.ADMS
{
    public class ExceptionParserTests
    {
        [Fact]
        public void GetMessage_GivesTheServersTextForAFaultAndTheMessageChainOtherwise()
        {
            var parser = new Dump.ADMS.ExceptionParser();

            Assert.Equal("Error 1002: No lifecycle state with id 999.", parser.GetMessage(new VaultServiceFaultException(1002, "No lifecycle state with id 999.")));
            Assert.Equal("Export failed" + Environment.NewLine + "Disk full",
                parser.GetMessage(new InvalidOperationException("Export failed", new IOException("Disk full"))));
        }
    }
}
