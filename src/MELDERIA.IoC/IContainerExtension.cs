using System;

namespace MELDERIA.IoC
{
    /// <summary>
    /// A container that both registers and resolves, and that is disposed with what it owns.
    /// </summary>
    public interface IContainerExtension : IContainerRegistry, IContainerProvider, IDisposable
    {
    }
}
