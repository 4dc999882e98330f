// Stand-in for the vault's client library's web service error info: tells whether an exception
// is (or directly wraps) a fault answered by the vault server.
using System;
using Autodesk.Connectivity.WebServices;

namespace Autodesk.Connectivity.WebServicesTools
{
    public class WebServiceErrorInfo
    {
        /// <summary>The exception handed in, or its InnerException, is a server fault.</summary>
        public WebServiceErrorInfo(Exception exception)
        {
            IsWebServiceError = exception is VaultServiceFaultException
                                || exception?.InnerException is VaultServiceFaultException;
        }

        public bool IsWebServiceError { get; }
    }
}
