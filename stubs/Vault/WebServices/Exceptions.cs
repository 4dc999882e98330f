// Stand-in for the vault's client library: the exceptions that a web service call can raise.
using System;

namespace Autodesk.Connectivity.WebServices
{
    /// <summary>
    /// A fault answered by the vault server: the call reached the server, and the server refused
    /// it with an error code (an unknown id, an entity class it has no configuration for, ...).
    /// WebServiceErrorInfo recognises it; the framework's ExceptionParser words it as
    /// "Error {ErrorCode}: {Message}".
    /// </summary>
    public class VaultServiceFaultException : Exception
    {
        public VaultServiceFaultException(int errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }
    }

    /// <summary>The server refused the call for want of a licence.</summary>
    public class VaultLicenseException : Exception
    {
        public VaultLicenseException(string message)
            : base(message)
        {
        }
    }
}
