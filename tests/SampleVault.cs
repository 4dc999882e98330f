using System;
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

// The login settings are environment variables of the process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MELDERIA.Vault.Config.Dump.Tests
{
    /// <summary>
    /// Points the login settings at the sample vault data file, or at a changed copy of it.
    /// </summary>
    public static class SampleVault
    {
        public static string File => Path.Combine(AppContext.BaseDirectory, "sample-vault.json");

        public static void UseSettings(string file = null, string password = "admin")
        {
            Environment.SetEnvironmentVariable("VAULT_SERVER", file ?? File);
            Environment.SetEnvironmentVariable("VAULT_NAME", "Vault");
            Environment.SetEnvironmentVariable("VAULT_USER", "Administrator");
            Environment.SetEnvironmentVariable("VAULT_PASSWORD", password);
        }

        /// <summary>
        /// Writes a copy of the sample data that <paramref name="change"/> has altered and returns
        /// its path.
        /// </summary>
        public static string WriteVariant(Action<JsonObject> change)
        {
            var data = JsonNode.Parse(System.IO.File.ReadAllText(File), documentOptions: new System.Text.Json.JsonDocumentOptions { CommentHandling = System.Text.Json.JsonCommentHandling.Skip, AllowTrailingCommas = true }).AsObject();
            change(data);
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".json");
            System.IO.File.WriteAllText(path, data.ToJsonString());
            return path;
        }

        public static string TempWorkbookPath() => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
    }
}
