/*
 * Turns an exception into a display message. Null gives an empty string, and web service errors
 * recognised by WebServiceErrorInfo are formatted by the Autodesk framework parser. Any other
 * exception is flattened into its chain of messages.
 */
using System;
using Autodesk.Connectivity.WebServicesTools;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class ExceptionParser : IExceptionParser
    {

        public string GetMessage(Exception ex)
        {
            if (ex is null)
            {
                return string.Empty;
            }
            if (new WebServiceErrorInfo(ex).IsWebServiceError)
            {
                return Autodesk.DataManagement.Client.Framework.Library.ExceptionParser.GetMessage(ex);
            }
            return GetMessageFromNonADMSException(ex);
        }

        public string GetMessageFromNonADMSException(Exception exception)
        {
            if (exception.InnerException != null)
            {
                // Recursion joins the messages with Environment.NewLine, outermost first; an outer
                // "A" wrapping "B" gives "A", a newline, then "B".
                return $"{exception.Message}{Environment.NewLine}{GetMessageFromNonADMSException(exception.InnerException)}";
            }
            else
            {
                return exception.Message;
            }
        }
    }
}
