// Stand-in for the vault's client framework forms library: the login, which restores the saved
// login from four environment settings and executes it against the vault data file.
using System;
using System.IO;
using System.Linq;
using Autodesk.Connectivity.WebServicesTools;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Forms.Settings;
using StandIn.VaultServer;

namespace Autodesk.DataManagement.Client.Framework.Vault.Forms
{
    public static class Library
    {
        /// <summary>The saved login: the vault data file (JSON), and the vault, user and password.</summary>
        public const string ServerSetting = "VAULT_SERVER";
        public const string VaultSetting = "VAULT_NAME";
        public const string UserSetting = "VAULT_USER";
        public const string PasswordSetting = "VAULT_PASSWORD";

        /// <summary>Nothing to set up in the stand-in; kept for its callers.</summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Restores the saved login and executes it. A missing setting or file, a vault the file
        /// does not hold, an unknown or inactive user or a wrong password gives a failed result
        /// and a line on standard error.
        /// </summary>
        public static LoginResult Login2(LoginSettings settings)
        {
            try
            {
                return LoginResult.Succeeded(Login());
            }
            catch (LoginFailedException ex)
            {
                var caption = string.IsNullOrEmpty(settings.Caption) ? string.Empty : settings.Caption + ": ";
                Console.Error.WriteLine($"{caption}login failed: {ex.Message}");
                return LoginResult.Failed();
            }
        }

        private static Connection Login()
        {
            var server = Setting(ServerSetting);
            var vault = Setting(VaultSetting);
            var user = Setting(UserSetting);
            var password = Environment.GetEnvironmentVariable(PasswordSetting) ?? string.Empty;

            if (!File.Exists(server))
                throw new LoginFailedException($"the vault data file '{server}' ({ServerSetting}) does not exist.");
            VaultData data;
            try
            {
                data = VaultData.Load(server);
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is UnauthorizedAccessException)
            {
                throw new LoginFailedException(ex.Message);
            }

            var knowledgeVault = data.Vaults.FirstOrDefault(v => string.Equals(v.Name, vault, StringComparison.OrdinalIgnoreCase))
                                 ?? throw new LoginFailedException($"the server holds no vault '{vault}'.");
            var account = data.Users.FirstOrDefault(u => string.Equals(u.Name, user, StringComparison.OrdinalIgnoreCase))
                          ?? throw new LoginFailedException($"no user '{user}'.");
            if (!account.IsActive)
                throw new LoginFailedException($"the user '{account.Name}' is inactive.");
            if (!string.Equals(account.Password ?? string.Empty, password, StringComparison.Ordinal))
                throw new LoginFailedException($"wrong password for the user '{account.Name}'.");

            return new Connection(server, knowledgeVault.Name, account.Name,
                new WebServiceManager(new Session(data, account)));
        }

        private static string Setting(string name)
        {
            var value = Environment.GetEnvironmentVariable(name);
            if (string.IsNullOrEmpty(value))
                throw new LoginFailedException($"the setting {name} is not set.");
            return value;
        }

        private sealed class LoginFailedException : Exception
        {
            public LoginFailedException(string message) : base(message)
            {
            }
        }
    }

    public class LoginResult
    {
        private LoginResult(bool success, Connection connection)
        {
            Success = success;
            Connection = connection;
        }

        public bool Success { get; }

        /// <summary>The logged-in connection; null when the login failed.</summary>
        public Connection Connection { get; }

        internal static LoginResult Succeeded(Connection connection) => new(true, connection);
        internal static LoginResult Failed() => new(false, null);
    }
}
