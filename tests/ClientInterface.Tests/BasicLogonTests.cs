using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.ClientCommon;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using Xunit;

namespace ClientInterface.Tests
{
    /// <summary>
    /// 106's logon dialog with Basic authentication on the server already chosen (the in-process server):
    /// the connection logs on with the user name and password the operator entered.
    /// </summary>
    [Collection("Local server")]
    public class BasicLogonTests
    {
        public BasicLogonTests()
        {
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        [Fact]
        public void BasicLogonHandsTheEnteredCredentialsToTheConnection()
        {
            // closes a failure message, so that a failed logon cannot hang the test
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => !(f is OperatorAuthenticationForm)).ToList().ForEach(f => f.Close());
            try
            {
                using (OperatorAuthenticationForm logon = new OperatorAuthenticationForm("operator", "secret"))
                {
                    closer.Start();
                    logon.LogUserIn();
                    Assert.Equal(OperatorAuthenticationForm.FormReturnValues.LOGIN_OK, logon.ReturnValue);
                }

                // the connection's basic-authentication credentials, which the key exchange hands to the server
                ClientServerConnection connection = ClientServerConnection.Instance;
                Assert.Equal("operator", connection.ClientInfo.WindowsPrincipal);
                object providers = typeof(ClientServerConnection).GetMethod("GetEncryptionProvidersForUri", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(connection, new object[] { connection.CurrentServerUri });
                RSACryptography clientKey = (RSACryptography)providers.GetType().GetProperty("ClientRSAProvider").GetValue(providers);
                Assert.Equal("secret", clientKey.RSADecryptString((byte[])providers.GetType().GetProperty("EncryptedPassword").GetValue(providers)));
            }
            finally
            {
                closer.Dispose();
                // back to the in-process server's own session for the other tests
                ClientServerConnection.Instance.LogOffUser();
                ClientServerConnection.Instance.ConnectToServer();
            }
        }
    }
}
