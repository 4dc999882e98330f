namespace MELDERIA.IoC
{
    /// <summary>
    /// Resolves services from a container.
    /// </summary>
    public interface IContainerProvider
    {
        /// <summary>
        /// Resolves the unkeyed registration of <typeparamref name="T"/>;
        /// <c>IEnumerable&lt;T&gt;</c> and <c>T[]</c> give every registration of T.
        /// </summary>
        T Resolve<T>();

        /// <summary>
        /// Resolves the registration of <typeparamref name="T"/> under <paramref name="key"/>.
        /// </summary>
        T Resolve<T>(string key);
    }
}
