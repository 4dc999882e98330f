using Autodesk.Connectivity.WebServicesTools;
using static Autodesk.DataManagement.Client.Framework.Library;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using System;
using System.Runtime.CompilerServices;

namespace MELDERIA.Vault.Utility {
    public abstract class ServiceProxyBase {
        public class FailedToGetServiceException : Exception {
            public FailedToGetServiceException(string message) : base(message) { }
        }
    }

    public abstract class ServiceProxyBase<TService> : ServiceProxyBase where TService : class {
        private TService _service;
        private readonly Func<TService> _getServiceFunc;

        private string ServiceName { get; }

        protected ServiceProxyBase(Func<Connection> connectionFunc) {
            if (connectionFunc == null) {
                throw new ArgumentNullException(nameof(connectionFunc));
            }

            // Only the short type name is used, giving messages like "DocumentService.FindFiles
            // failed".
            ServiceName = typeof(TService).Name;
            // Creating the service is deferred until the first call, so constructing the proxy
            // never touches the connection. The connection delegate is read again each time
            // creation is attempted.
            _getServiceFunc =
                () => {
                    var connection = connectionFunc();
                    if (connection == null) {
                        throw new FailedToGetServiceException(
                            $"{nameof(connectionFunc)} returned null. Expected { typeof(Connection)}");
                    }

                    var service = GetService(connection);
                    if (service == null) {
                        throw new FailedToGetServiceException(
                            $"{nameof(GetService)} returned null. Expected {typeof(TService)}");
                    }
                    return service;
                };
        }

        /// <summary>
        /// Lazy instantiation of TService using delegate 'getServiceFunc'.
        /// </summary>
        private TService Service => _service ?? (_service = _getServiceFunc());

        /// <summary>
        /// Calls Autodesk.DataManagement.Client.Framework.Library.ExceptionParser.GetMessage(ex)
        /// so that the exception to be thrown is principally concerned with the web service
        /// method failure and not the technical details of why the web service method failed.
        /// </summary>
        /// <param name="ex">The original exception.</param>
        /// <param name="failedMethodName">Name of web service method that failed.</param>
        /// <returns>The exception to be thrown by a ServiceProxy object</returns>
        private Exception GetException(Exception ex, string failedMethodName) {
            // A null exception yields null, and "throw null" raises a NullReferenceException.
            if (ex == null) {
                return null;
            }

            // Preserve these exceptions.
            if ((ex is Autodesk.Connectivity.WebServices.VaultLicenseException) ||
                (ex is FailedToGetServiceException)) {
                return ex;
            }

            // With no method name the exception is rethrown as it is, because the wrapped message
            // would have nothing to name.
            if (!string.IsNullOrEmpty(failedMethodName)) {
                return new VaultProxyServiceException(
                    $"{ExceptionParser.GetMessage(ex)} ({ServiceName}.{failedMethodName} failed)", ex, new WebServiceErrorInfo(ex));
            } else {
                return ex;
            }
        }

        /// <summary>
        /// Calls the specified service method and returns the result.
        /// Catches and rethrows any exceptions. The exceptions are processed in GetException.
        /// </summary>
        /// <typeparam name="T">The method's return type.</typeparam>
        /// <param name="encapsulatedMethod">Method encapsulated as delegate.</param>
        /// <returns>The value returned by the method specified in 'encapsulatedMethod'.</returns>
        protected T InvokeServiceMethod<T>(
            Func<TService, T> encapsulatedMethod,
            [CallerMemberName] string failedMethodName = null) {

            if (encapsulatedMethod == null) {
                throw new ArgumentNullException(nameof(encapsulatedMethod));
            }

            try {
                return encapsulatedMethod(Service);
            } catch (Exception ex) {
                // Rethrowing the result of GetException loses the original stack trace unless the
                // exception is wrapped, which happens only when a method name is known.
                throw GetException(ex, failedMethodName);
            }
        }

        /// <summary>
        /// Calls the specified service method.
        /// Catches and rethrows any exceptions. The exceptions are processed in GetException.
        /// </summary>
        /// <param name="encapsulatedMethod">Method encapsulated as delegate.</param>
        protected void InvokeServiceMethod(
            Action<TService> encapsulatedMethod,
            [CallerMemberName] string failedMethodName = null) {

            if (encapsulatedMethod == null) {
                throw new ArgumentNullException(nameof(encapsulatedMethod));
            }

            try {
                encapsulatedMethod(Service);
            } catch (Exception ex) {
                throw GetException(ex, failedMethodName);
            }
        }

        /// <summary>
        /// Creates a proxy for the requested web service.
        /// </summary>
        /// <returns>Proxy for requested web service.</returns>
        protected abstract TService GetService(Connection connection);
    }

    public class VaultProxyServiceException : Exception {
        internal VaultProxyServiceException(string message,
                                            Exception innerException,
                                            WebServiceErrorInfo webServiceErrorInfo)
                                                : base(message, innerException) {
            WebServiceErrorInfo = webServiceErrorInfo;
        }

        public WebServiceErrorInfo WebServiceErrorInfo { get; }
    }
}
