/*
 * Contract for opening a file, given its full name, through the shell.
 */
namespace MELDERIA.Vault.Config.Dump
{
    public interface IOpenFileByShell
    { 
        void Execute(string fullfilename);
    }
}
