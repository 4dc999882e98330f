// Stand-in for the vault's client framework forms library: the login settings.
namespace Autodesk.DataManagement.Client.Framework.Vault.Forms.Settings
{
    public class LoginSettings
    {
        /// <summary>The stand-in has no login dialog: the saved login is always restored and executed.</summary>
        public enum AutoLoginModeValues
        {
            RestoreAndExecute
        }

        public string Caption { get; set; }
        public bool AllowAnonymousLogin { get; set; }
        public AutoLoginModeValues AutoLoginMode { get; set; }
    }
}
