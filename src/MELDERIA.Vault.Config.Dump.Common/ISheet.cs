/*
 * A step that runs against a shared IContext and carries a description.
 */
namespace MELDERIA.Vault.Config.Dump.Common
{
    public interface ISheet
    {
        void Execute(IContext context);
        string Description { get; }
    }
}
