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
        private readonly List<Type> resolutionPath = new List<Type>();
        private readonly HashSet<Registration> underConstruction = new HashSet<Registration>();
        private bool disposed;

        public Container()
            : this(rules => rules)
        {
        }

        public Container(Func<Rules, Rules> configure)
        {
            if (configure == null)
                throw new ArgumentNullException(nameof(configure));

            Rules = configure(Rules.Default) ?? throw new ArgumentException("The configuration returned no rules.", nameof(configure));
        }

        public Rules Rules { get; }

        /// <summary>
        /// Registers <paramref name="implementationType"/>, built by constructor injection, as
        /// <paramref name="serviceType"/>.
        /// </summary>
        public void Register(Type serviceType, Type implementationType, Reuse reuse = Reuse.Transient, object key = null)
        {
            if (serviceType == null)
                throw new ArgumentNullException(nameof(serviceType));
            CheckImplementationType(implementationType);
            if (!serviceType.IsAssignableFrom(implementationType))
                throw new ArgumentException($"{implementationType.FullName} is not assignable to {serviceType.FullName}.", nameof(implementationType));

            Add(new[] { serviceType }, new Registration { ImplementationType = implementationType, Reuse = reuse }, key);
        }

        /// <summary>
        /// Registers <paramref name="implementationType"/> under itself and under every interface
        /// that it implements, all sharing one registration (so one instance when it is a
        /// singleton).
        /// </summary>
        public void RegisterMany(Type implementationType, Reuse reuse = Reuse.Transient, object key = null)
        {
            CheckImplementationType(implementationType);

            var serviceTypes = new[] { implementationType }.Concat(implementationType.GetInterfaces()).ToArray();
            Add(serviceTypes, new Registration { ImplementationType = implementationType, Reuse = reuse }, key);
        }

        /// <summary>
        /// Registers a delegate that creates the service; it receives the container.
        /// </summary>
        public void RegisterDelegate(Type serviceType, Func<Container, object> factory, Reuse reuse = Reuse.Transient, object key = null)
        {
            if (serviceType == null)
                throw new ArgumentNullException(nameof(serviceType));
            if (factory == null)
                throw new ArgumentNullException(nameof(factory));

            Add(new[] { serviceType }, new Registration { Factory = factory, Reuse = reuse }, key);
        }

        /// <summary>
        /// Registers an instance made elsewhere. The container does not dispose it.
        /// </summary>
        public void RegisterInstance(Type serviceType, object instance, object key = null)
        {
            if (serviceType == null)
                throw new ArgumentNullException(nameof(serviceType));
            if (instance == null)
                throw new ArgumentNullException(nameof(instance));
            if (!serviceType.IsInstanceOfType(instance))
                throw new ArgumentException($"The instance of {instance.GetType().FullName} is not a {serviceType.FullName}.", nameof(instance));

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
            if (serviceType == null)
                throw new ArgumentNullException(nameof(serviceType));

            lock (sync)
            {
                ThrowIfDisposed();
                return ResolveCore(serviceType, key);
            }
        }

        public void Dispose()
        {
            lock (sync)
            {
                if (disposed)
                    return;
                disposed = true;

                // The last created first, since it may use those created before it. One that
                // fails does not keep the others from being disposed.
                var failures = new List<Exception>();
                for (var i = createdSingletons.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        createdSingletons[i].Dispose();
                    }
                    catch (Exception ex)
                    {
                        failures.Add(ex);
                    }
                }
                createdSingletons.Clear();

                if (failures.Count > 0)
                    throw new AggregateException("Disposing the container's singletons failed.", failures);
            }
        }

        private void Add(Type[] serviceTypes, Registration registration, object key)
        {
            lock (sync)
            {
                ThrowIfDisposed();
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
            resolutionPath.Add(serviceType);
            try
            {
                var entry = key == null
                    ? entries.LastOrDefault(e => e.ServiceType == serviceType && e.Key == null)
                    : entries.FirstOrDefault(e => e.ServiceType == serviceType && Equals(e.Key, key));
                if (entry != null)
                    return Produce(entry.Registration, serviceType);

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
                    return Produce(registration, serviceType);
                }

                throw Failure(key == null
                    ? "nothing is registered for it"
                    : $"nothing is registered for it under the key \"{key}\"");
            }
            finally
            {
                resolutionPath.RemoveAt(resolutionPath.Count - 1);
            }
        }

        private Array ResolveAll(Type itemType)
        {
            // A snapshot, since building an item may register more.
            var registrations = entries.Where(e => e.ServiceType == itemType).Select(e => e.Registration).ToList();
            var items = Array.CreateInstance(itemType, registrations.Count);
            for (var i = 0; i < registrations.Count; i++)
                items.SetValue(Produce(registrations[i], itemType), i);
            return items;
        }

        private Func<T> MakeFunc<T>(object key)
        {
            return () => (T)Resolve(typeof(T), key);
        }

        private object Produce(Registration registration, Type serviceType)
        {
            if (registration.HasInstance)
                return registration.Instance;

            if (!underConstruction.Add(registration))
                throw Failure("it depends on itself");

            object instance;
            try
            {
                instance = registration.Factory != null
                    ? registration.Factory(this)
                    : Construct(registration.ImplementationType);
            }
            finally
            {
                underConstruction.Remove(registration);
            }

            if (instance != null && !serviceType.IsInstanceOfType(instance))
                throw Failure($"its delegate returned a {instance.GetType().FullName}");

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
            var constructors = type.GetConstructors();
            if (constructors.Length == 0)
                throw Failure($"{type.FullName} has no public constructor");

            var most = constructors.Max(c => c.GetParameters().Length);
            var chosen = constructors.Where(c => c.GetParameters().Length == most).ToArray();
            if (chosen.Length > 1)
                throw Failure($"{type.FullName} has {chosen.Length} public constructors with {most} parameters");

            var arguments = chosen[0].GetParameters().Select(p => ResolveCore(p.ParameterType, null)).ToArray();
            try
            {
                return chosen[0].Invoke(arguments);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                // The constructor's own exception, not the reflection wrapper.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        private ContainerException Failure(string reason)
        {
            var path = string.Join(" -> ", resolutionPath.Select(Describe));
            return new ContainerException($"Unable to resolve {Describe(resolutionPath[resolutionPath.Count - 1])}: {reason}. Resolution path: {path}.");
        }

        private void ThrowIfDisposed()
        {
            if (disposed)
                throw new ObjectDisposedException(nameof(Container));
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

        private static void CheckImplementationType(Type implementationType)
        {
            if (implementationType == null)
                throw new ArgumentNullException(nameof(implementationType));
            if (!IsConcreteClass(implementationType))
                throw new ArgumentException($"{implementationType.FullName} is not a concrete class.", nameof(implementationType));
        }

        /// <summary>
        /// A type's name as C# writes it, e.g. IEnumerable&lt;MELDERIA.IoC.IModule&gt;.
        /// </summary>
        private static string Describe(Type type)
        {
            if (type.IsArray)
                return Describe(type.GetElementType()) + "[]";
            if (!type.IsGenericType)
                return type.FullName ?? type.Name;

            var name = type.GetGenericTypeDefinition().FullName;
            name = name.Substring(0, name.IndexOf('`'));
            return $"{name}<{string.Join(", ", type.GetGenericArguments().Select(Describe))}>";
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
