/*
 * Wraps one Vault client session. The static constructor initializes the four client framework
 * libraries once, before any instance is used. Login shows the framework login dialog and stores
 * the connection it returns, GetConnection hands that connection out cast to the requested type,
 * and Dispose logs it out. Login must succeed before GetConnection, or the stored connection is
 * null and the cast check throws. GetProgressView wraps a framework progress dialog and does not
 * use the connection.
 */
using System;
using Autodesk.DataManagement.Client.Framework;
using Autodesk.DataManagement.Client.Framework.Forms;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Forms;
using Autodesk.DataManagement.Client.Framework.Vault.Forms.Settings;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class ADMS : IADMS
    {
        /// <summary>
        /// Null until a successful Login and null again after Dispose.
        /// </summary>
        private Connection _connection;

        static ADMS()
        {
            Autodesk.DataManagement.Client.Framework.Library.Initialize(isStandAlone: false);
            Autodesk.DataManagement.Client.Framework.Vault.Library.Initialize(isStandAlone: false);
            Autodesk.DataManagement.Client.Framework.Forms.Library.Initialize();
            Autodesk.DataManagement.Client.Framework.Vault.Forms.Library.Initialize();
        }

        public void Dispose()
        {
            // The null guard lets Dispose be called again, or without a successful login, without
            // calling LogOut.
            if (_connection != null)
                Autodesk.DataManagement.Client.Framework.Vault.Library.ConnectionManager.LogOut(_connection);
            _connection = null;
        }


        public T GetConnection<T>() where T : class
        {
            // 'as' gives null both when no connection is stored and when the type does not match,
            // so both cases throw InvalidCastException.
            var loginConnection = _connection as T;
            if (loginConnection == null)
                throw new InvalidCastException($"Failed to cast Connection to '{typeof(T)}'");
            return loginConnection;
        }


        public bool Login(string caption)
        {
            var loginResult = Autodesk.DataManagement.Client.Framework.Vault.Forms.Library.Login2(new LoginSettings
            {
                Caption = caption,
                AllowAnonymousLogin = false,
                AutoLoginMode = LoginSettings.AutoLoginModeValues.RestoreAndExecute
            });
            // A null or unsuccessful result returns false and leaves any previously stored
            // connection untouched.
            if (loginResult == null || !loginResult.Success)
                return false;
            _connection = loginResult.Connection;
            return true;
        }

        public IProgressView GetProgressView(string caption)
        {
            return new ProgressView(Autodesk.DataManagement.Client.Framework.Forms.Library.GetProgressView(caption,
                string.Empty, null, -1));
        }
    }
}
