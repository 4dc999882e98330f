// A small stand-in for the DryIoc container, which is not served here, written from its callers
// (MELDERIA.IoC's DryIocContainerExtension and the program's ApplicationClass).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace DryIoc
{
    /// <summary>
    /// A small dependency injection container.
    /// <list type="bullet">
    /// <item>A service registers under its type and an optional key. Several unkeyed registrations
    /// of one type may coexist: resolving the type without a key takes the last of them. A second
    /// registration under a key that the type already has replaces the first one.</item>
    /// <item>Classes are built through their public constructor with the most parameters; each
    /// parameter is resolved without a key.</item>
    /// <item><c>IEnumerable&lt;T&gt;</c> and <c>T[]</c> resolve to every registration of
    /// <c>T</c>, keyed ones included, in registration order (empty when there is none).</item>
    /// <item><c>Func&lt;T&gt;</c> resolves to a delegate that resolves <c>T</c> each time it is
    /// called.</item>
    /// <item>Unregistered concrete classes are built on demand when the rules say so.</item>
    /// </list>
    /// Registrations are looked up at every resolution, so those added later take effect. The
    /// container disposes the disposable singletons that it created, not the instances handed to
    /// it.
    /// </summary>
    public sealed class Container : IDisposable
    {
        private readonly object sync = new object();
        private readonly List<Entry> entries = new List<Entry>();
        private readonly Dictionary<Type, Registration> concreteTypeRegistrations = new Dictionary<Type, Registration>();
        private readonly List<IDisposable> createdSingletons = new List<IDisposable>();

        public Container(Func<Rules, Rules> configure)
        {
            Rules = configure(Rules.Default);
        }

        public Rules Rules { get; }

        /// <summary>
        /// Registers <paramref name="implementationType"/>, built by constructor injection, as
        /// <paramref name="serviceType"/>.
        /// </summary>
        public void Register(Type serviceType, Type implementationType, Reuse reuse = Reuse.Transient, object key = null)
        {
            Add(new[] { serviceType }, new Registration { ImplementationType = implementationType, Reuse = reuse }, key);
        }

        /// <summary>
        /// Registers <paramref name="implementationType"/> under itself and under every interface
        /// that it implements, all sharing one registration (so one instance when it is a
        /// singleton).
        /// </summary>
        public void RegisterMany(Type implementationType, Reuse reuse = Reuse.Transient, object key = null)
        {
            var serviceTypes = new[] { implementationType }.Concat(implementationType.GetInterfaces()).ToArray();
            Add(serviceTypes, new Registration { ImplementationType = implementationType, Reuse = reuse }, key);
        }

        /// <summary>
        /// Registers a delegate that creates the service; it receives the container.
        /// </summary>
        public void RegisterDelegate(Type serviceType, Func<Container, object> factory, Reuse reuse = Reuse.Transient, object key = null)
        {
            Add(new[] { serviceType }, new Registration { Factory = factory, Reuse = reuse }, key);
        }

        /// <summary>
        /// Registers an instance made elsewhere. The container does not dispose it.
        /// </summary>
        public void RegisterInstance(Type serviceType, object instance, object key = null)
        {
            Add(new[] { serviceType }, new Registration { Reuse = Reuse.Singleton, Instance = instance, HasInstance = true }, key);
        }

        public T Resolve<T>(object key = null)
        {
            return (T)Resolve(typeof(T), key);
        }

        /// <summary>
        /// Resolves <paramref name="serviceType"/>, under <paramref name="key"/> when it is not
        /// null; throws <see cref="ContainerException"/> when that cannot be done.
        /// </summary>
        public object Resolve(Type serviceType, object key = null)
        {
            lock (sync)
            {
                return ResolveCore(serviceType, key);
            }
        }

        public void Dispose()
        {
            lock (sync)
            {
                // The last created first, since it may use those created before it.
                for (var i = createdSingletons.Count - 1; i >= 0; i--)
                    createdSingletons[i].Dispose();
                createdSingletons.Clear();
            }
        }

        private void Add(Type[] serviceTypes, Registration registration, object key)
        {
            lock (sync)
            {
                foreach (var serviceType in serviceTypes)
                {
                    var entry = new Entry { ServiceType = serviceType, Key = key, Registration = registration };
                    var index = key == null ? -1 : entries.FindIndex(e => e.ServiceType == serviceType && Equals(e.Key, key));
                    if (index >= 0)
                        entries[index] = entry;
                    else
                        entries.Add(entry);
                }
            }
        }

        private object ResolveCore(Type serviceType, object key)
        {
            var entry = key == null
                ? entries.LastOrDefault(e => e.ServiceType == serviceType && e.Key == null)
                : entries.FirstOrDefault(e => e.ServiceType == serviceType && Equals(e.Key, key));
            if (entry != null)
                return Produce(entry.Registration);

            var itemType = GetCollectionItemType(serviceType);
            if (itemType != null && key == null)
                return ResolveAll(itemType);

            if (serviceType.IsGenericType && serviceType.GetGenericTypeDefinition() == typeof(Func<>))
            {
                var makeFunc = typeof(Container).GetMethod(nameof(MakeFunc), BindingFlags.NonPublic | BindingFlags.Instance);
                return makeFunc.MakeGenericMethod(serviceType.GetGenericArguments()[0]).Invoke(this, new[] { key });
            }

            if (IsConcreteClass(serviceType) && Rules.ConcreteTypeCondition != null && Rules.ConcreteTypeCondition(serviceType, key))
            {
                if (!concreteTypeRegistrations.TryGetValue(serviceType, out var registration))
                {
                    registration = new Registration { ImplementationType = serviceType, Reuse = Rules.ConcreteTypeReuse };
                    concreteTypeRegistrations.Add(serviceType, registration);
                }
                return Produce(registration);
            }

            throw new ContainerException($"Unable to resolve {serviceType.FullName}" + (key == null ? "." : $" under the key \"{key}\"."));
        }

        private Array ResolveAll(Type itemType)
        {
            // A snapshot, since building an item may register more.
            var registrations = entries.Where(e => e.ServiceType == itemType).Select(e => e.Registration).ToList();
            var items = Array.CreateInstance(itemType, registrations.Count);
            for (var i = 0; i < registrations.Count; i++)
                items.SetValue(Produce(registrations[i]), i);
            return items;
        }

        private Func<T> MakeFunc<T>(object key)
        {
            return () => (T)Resolve(typeof(T), key);
        }

        private object Produce(Registration registration)
        {
            if (registration.HasInstance)
                return registration.Instance;

            var instance = registration.Factory != null
                ? registration.Factory(this)
                : Construct(registration.ImplementationType);

            if (registration.Reuse == Reuse.Singleton)
            {
                registration.Instance = instance;
                registration.HasInstance = true;
                if (instance is IDisposable disposable)
                    createdSingletons.Add(disposable);
            }
            return instance;
        }

        private object Construct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            var arguments = constructor.GetParameters().Select(p => ResolveCore(p.ParameterType, null)).ToArray();
            try
            {
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                // The constructor's own exception, not the reflection wrapper.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        private static Type GetCollectionItemType(Type type)
        {
            if (type.IsArray && type.GetArrayRank() == 1)
                return type.GetElementType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                return type.GetGenericArguments()[0];
            return null;
        }

        private static bool IsConcreteClass(Type type)
        {
            return type.IsClass
                && !type.IsAbstract
                && !type.IsArray
                && !type.ContainsGenericParameters
                && type != typeof(string)
                && !typeof(Delegate).IsAssignableFrom(type);
        }

        private sealed class Entry
        {
            public Type ServiceType;
            public object Key;
            public Registration Registration;
        }

        private sealed class Registration
        {
            public Type ImplementationType;
            public Func<Container, object> Factory;
            public Reuse Reuse;
            public object Instance;
            public bool HasInstance;
        }
    }
}
