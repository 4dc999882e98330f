// A small stand-in for the DryIoc container, which is not served here, written from its callers
// (MELDERIA.IoC's DryIocContainerExtension and the program's ApplicationClass).
using System;

namespace DryIoc
{
    /// <summary>
    /// Thrown when the container cannot resolve a service; the message names the service.
    /// </summary>
    public class ContainerException : Exception
    {
        public ContainerException(string message)
            : base(message)
        {
        }
    }
}
