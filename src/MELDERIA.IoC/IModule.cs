namespace MELDERIA.IoC
{
    /// <summary>
    /// A part of the application that registers its own types.
    /// </summary>
    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }

    /// <summary>
    /// A module that needs a value from the application, known only at the time of registration.
    /// </summary>
    public interface IModule<T>
    {
        void RegisterTypes(IContainerRegistry containerRegistry, T parameter);
    }
}
