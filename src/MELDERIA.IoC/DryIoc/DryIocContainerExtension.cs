/*
 * Adapts a DryIoc Container to the program's registry and provider interfaces. Each registration
 * forwards to the container with the matching reuse and returns this, so calls can chain. Each
 * Resolve forwards unchanged, so registrations must be in place before the matching Resolve.
 */
using System;
using DryIoc;

namespace MELDERIA.IoC.DryIoc
{
    /// <summary>
    /// The container abstraction over a DryIoc container, which it disposes with itself. Factory
    /// delegates receive this extension as their <see cref="IContainerProvider"/>.
    /// </summary>
    public class DryIocContainerExtension : IContainerExtension
    {
        public DryIocContainerExtension(Container container)
        {
            // Fails fast on null, so no later member has to check Container.
            Container = container ?? throw new ArgumentNullException(nameof(container));
        }

        public Container Container { get; }

        public IContainerRegistry Register<TFrom, TTo>() where TTo : TFrom
        {
            // No reuse is passed, so the container's default reuse applies, unlike the named
            // overload below, which is always transient.
            Container.Register(typeof(TFrom), typeof(TTo));
            return this;
        }

        public IContainerRegistry Register(Type from, Type to, string name)
        {
            Container.Register(from, to, Reuse.Transient, name);
            return this;
        }

        public IContainerRegistry Register<T>(Func<IContainerProvider, T> factory)
        {
            if (factory == null)
                throw new ArgumentNullException(nameof(factory));

            // DryIoc's resolver argument is ignored, so the factory resolves its dependencies
            // through this extension and therefore from the same Container.
            Container.RegisterDelegate(typeof(T), _ => factory(this));
            return this;
        }

        public IContainerRegistry RegisterSingleton<TFrom, TTo>() where TTo : TFrom
        {
            Container.Register(typeof(TFrom), typeof(TTo), Reuse.Singleton);
            return this;
        }

        public IContainerRegistry RegisterSingleton<TFrom, TTo>(string name) where TTo : TFrom
        {
            Container.Register(typeof(TFrom), typeof(TTo), Reuse.Singleton, name);
            return this;
        }

        public IContainerRegistry RegisterSingleton<T>(Func<IContainerProvider, T> factory)
        {
            if (factory == null)
                throw new ArgumentNullException(nameof(factory));

            // The wrapped factory runs once, on first resolve, and later resolves return that same
            // instance.
            Container.RegisterDelegate(typeof(T), _ => factory(this), Reuse.Singleton);
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type from, Type to)
        {
            Container.Register(from, to, Reuse.Singleton);
            return this;
        }

        public IContainerRegistry RegisterInstance<T>(T instance)
        {
            // Registered under typeof(T), the static type at the call site, so passing a derived
            // object typed as its base registers only the base type.
            Container.RegisterInstance(typeof(T), instance);
            return this;
        }

        public IContainerRegistry RegisterManySingleton(Type type)
        {
            // RegisterMany registers the type under the service types DryIoc picks for it, all
            // backed by one singleton factory, so they share one instance.
            Container.RegisterMany(type, Reuse.Singleton);
            return this;
        }

        public T Resolve<T>()
        {
            return Container.Resolve<T>();
        }

        public T Resolve<T>(string key)
        {
            // The key matches the name given to the named Register and RegisterSingleton
            // overloads.
            return Container.Resolve<T>(key);
        }

        public void Dispose()
        {
            Container.Dispose();
        }
    }
}
