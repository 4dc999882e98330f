// A small stand-in for the DryIoc container, which is not served here, written from its callers
// (MELDERIA.IoC's DryIocContainerExtension and the program's ApplicationClass).
using System;

namespace DryIoc
{
    /// <summary>
    /// The container's rules. They cannot change; each With method returns a changed copy.
    /// </summary>
    public sealed class Rules
    {
        /// <summary>
        /// No dynamic registrations: only what is registered resolves.
        /// </summary>
        public static readonly Rules Default = new Rules(null, Reuse.Transient);

        private Rules(Func<Type, object, bool> concreteTypeCondition, Reuse concreteTypeReuse)
        {
            ConcreteTypeCondition = concreteTypeCondition;
            ConcreteTypeReuse = concreteTypeReuse;
        }

        /// <summary>
        /// Decides whether an unregistered concrete type may be built on demand. It receives the
        /// type asked for and the key it is asked under (null when unkeyed). Null means never.
        /// </summary>
        public Func<Type, object, bool> ConcreteTypeCondition { get; }

        /// <summary>
        /// The reuse of the types built on demand.
        /// </summary>
        public Reuse ConcreteTypeReuse { get; }

        /// <summary>
        /// Lets the container build unregistered concrete (non-abstract) classes on demand when
        /// <paramref name="condition"/> returns true for them. <paramref name="reuse"/> is null
        /// (transient) or a <see cref="Reuse"/> value.
        /// </summary>
        public Rules WithConcreteTypeDynamicRegistrations(Func<Type, object, bool> condition, object reuse)
        {
            return new Rules(condition, reuse == null ? Reuse.Transient : (Reuse)reuse);
        }
    }
}
