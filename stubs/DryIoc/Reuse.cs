// A small stand-in for the DryIoc container, which is not served here, written from its callers
// (MELDERIA.IoC's DryIocContainerExtension and the program's ApplicationClass).

namespace DryIoc
{
    /// <summary>
    /// How long a registration's instance lives.
    /// </summary>
    public enum Reuse
    {
        /// <summary>A new instance for every resolution.</summary>
        Transient,

        /// <summary>One instance for the container's lifetime, created at the first resolution.</summary>
        Singleton
    }
}
