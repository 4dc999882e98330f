using System;

namespace MELDERIA.IoC
{
    /// <summary>
    /// Registers services with a container. Transient registrations give a new instance at each
    /// resolution, singletons one instance for the container's lifetime.
    /// </summary>
    public interface IContainerRegistry
    {
        IContainerRegistry Register<TFrom, TTo>() where TTo : TFrom;

        /// <summary>
        /// Registers <paramref name="to"/> as <paramref name="from"/> under the key
        /// <paramref name="name"/> (unkeyed when null).
        /// </summary>
        IContainerRegistry Register(Type from, Type to, string name);

        IContainerRegistry Register<T>(Func<IContainerProvider, T> factory);

        IContainerRegistry RegisterSingleton<TFrom, TTo>() where TTo : TFrom;

        IContainerRegistry RegisterSingleton<TFrom, TTo>(string name) where TTo : TFrom;

        IContainerRegistry RegisterSingleton<T>(Func<IContainerProvider, T> factory);

        IContainerRegistry RegisterSingleton(Type from, Type to);

        IContainerRegistry RegisterInstance<T>(T instance);

        /// <summary>
        /// Registers one singleton of <paramref name="type"/> under the type itself and under
        /// every interface that it implements.
        /// </summary>
        IContainerRegistry RegisterManySingleton(Type type);
    }
}
