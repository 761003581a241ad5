using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientComponents.Personnel;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using Session = NextGenClient.Tests.InProcessSession;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The person editor's badging jobs, as far as they run here (the editor itself needs the server's
    /// system variables to be built, and its print and preview buttons a print queue manager and the
    /// server's type descriptions): the portrait or signature its buttons add through the person's
    /// NewImage answers the query the person's image loader sends, and the credential's date pickers
    /// write the card except while the refresh after a badge print refills them.
    /// </summary>
    public class PersonnelBadgingTests
    {
        [Fact]
        public void APortraitAddedThroughNewImageAnswersThePersonsImageLoader()
        {
            Personnel person = new Personnel();
            person["ObjectID"] = 42;
            person.PartitionID = 3;

            // what the add-portrait and capture-signature buttons call
            Images portrait = (Images)person.NewImage();
            portrait.ImageType = ImageType.Portrait;
            // the save links the image to its person
            portrait.ParentID = person.ObjectID;

            Assert.Contains(portrait, person.Container.Cast<object>());
            Assert.Equal(3, portrait.PartitionID);

            Session.Requests.Clear();
            person.LoadContainerImages();
            object[] query = Session.Requests.Single(r => (string)r[0] == "FindCollection");
            Assert.Equal(typeof(Images).FullName, query[1]);
            // each "Field = ?" of the loader's filter holds the image's stored value
            string[] fields = ((string)query[2]).Split(new[] { " and " }, StringSplitOptions.None).Select(c => c.Split('=')[0].Trim()).ToArray();
            object[] values = (object[])query[3];
            Assert.Equal(new[] { "ParentID", "ParentClassType" }, fields);
            for (int i = 0; i < fields.Length; i++)
            {
                Assert.Equal(values[i], portrait[fields[i]]);
            }
        }

        [Fact]
        public void APortraitTheEditorAddsIsThePersonsPrimaryPortrait()
        {
            Personnel person = new Personnel();
            person["ObjectID"] = 43;

            // the Add Portrait button: a person's first portrait is the primary one
            Images portrait = (Images)person.NewImage();
            portrait.ImageType = ImageType.Portrait;
            portrait.Image = new byte[] { 0xFF, 0xD8, 0x2A };
            portrait.Primary = true;
            // the save links the image to its person, and the data service holds it
            portrait.ParentID = person.ObjectID;
            Session.Stored.Add(portrait);
            try
            {
                // what Swipe & Show and the visit's host e-mail show of the person
                Assert.Equal(new byte[] { 0xFF, 0xD8, 0x2A }, person.PrimaryPortraitFullImage);
            }
            finally
            {
                Session.Stored.Remove(portrait);
            }
        }

        [Fact]
        public void DatePickersWriteTheCardOnlyOutsideTheRefreshAfterABadgePrint()
        {
            // the editor's own handlers, on an editor whose constructor (server reads) did not run
            PersonnelEditControl editor = (PersonnelEditControl)FormatterServices.GetUninitializedObject(typeof(PersonnelEditControl));
            GC.SuppressFinalize(editor);
            using (Form form = new Form())
            {
                ControlLibrary.DataGridView cards = new ControlLibrary.DataGridView { AllowUserToAddRows = false };
                form.Controls.Add(cards);
                cards.Columns.Add(new DataGridViewTextBoxColumn());
                cards.Columns.Add(new DataGridViewTextBoxColumn());
                Credential card = new Credential();
                card.ActivationDateTime = new DateTime(2020, 1, 1);
                card.ExpirationDateTime = new DateTime(2037, 1, 1);
                cards.Rows.Add("1234", "");
                cards.Rows[0].Tag = card;
                cards.Rows[0].Selected = true;
                ControlLibrary.CheckBox expired = new ControlLibrary.CheckBox();
                Set(editor, "dgvCards", cards);
                Set(editor, "checkBoxExpired", expired);
                Set(editor, "_colCardsStatus", 1);

                ControlLibrary.DateTimePicker activation = new ControlLibrary.DateTimePicker { Value = new DateTime(2021, 6, 1) };
                ControlLibrary.DateTimePicker expiration = new ControlLibrary.DateTimePicker { Value = new DateTime(2022, 1, 1) };

                // while the print's refresh sets the pickers, the card keeps its dates
                Set(editor, "_changedFromBadgePrint", true);
                Invoke(editor, "dateTimeActivationDate_ValueChanged", activation);
                Invoke(editor, "dateTimeExpirationDate_ValueChanged", expiration);
                Assert.Equal(new DateTime(2020, 1, 1), card.ActivationDateTime);
                Assert.Equal(new DateTime(2037, 1, 1), card.ExpirationDateTime);
                Assert.False(expired.Checked);

                // afterwards, the dates the operator edits are the card's, and the card shows as expired
                Set(editor, "_changedFromBadgePrint", false);
                Invoke(editor, "dateTimeActivationDate_ValueChanged", activation);
                Invoke(editor, "dateTimeExpirationDate_ValueChanged", expiration);
                Assert.Equal(new DateTime(2021, 6, 1), card.ActivationDateTime);
                Assert.Equal(new DateTime(2022, 1, 1), card.ExpirationDateTime);
                Assert.True(expired.Checked);
                Assert.Equal(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Expired, cards.Rows[0].Cells[1].Value);
            }
        }

        private static void Set(PersonnelEditControl editor, string field, object value)
        {
            typeof(PersonnelEditControl).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, value);
        }

        private static void Invoke(PersonnelEditControl editor, string handler, object sender)
        {
            typeof(PersonnelEditControl).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new[] { sender, EventArgs.Empty });
        }
    }
}

namespace NextGenClient.Tests
{
    /// <summary>
    /// Test double of the server's in-process session, which ClientServerConnection's "Local" mode finds
    /// under the server's name (registered below; App.config gives it a base address): it makes a new object as the data service's
    /// Create does (the type's parameterless constructor) and keeps each request; a Find whose filter
    /// is "Field = ?" terms joined by "and" answers the first stored object of the type whose fields
    /// hold the values; it answers any other request with no result.
    /// </summary>
    public class InProcessSession : IClientSession
    {
        /// <summary>Each request: its name followed by its arguments.</summary>
        public static readonly List<object[]> Requests = new List<object[]>();

        /// <summary>The objects the data service holds.</summary>
        public static readonly List<LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject> Stored = new List<LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject>();

        public ServerResult ServiceRequest(string serviceName, string request, object[] args)
        {
            Requests.Add(new object[] { request }.Concat(args ?? new object[0]).ToArray());
            if (request == "Create")
            {
                return new ServerResult(Activator.CreateInstance(TypeManager.Instance[(string)args[0]], true));
            }
            if (request == "Find" && args.Length > 2 && args[1] is string)
            {
                string[] fields = ((string)args[1]).Split(new[] { " and " }, StringSplitOptions.None).Select(c => c.Split('=')[0].Trim()).ToArray();
                object[] values = (object[])args[2];
                return new ServerResult(Stored.FirstOrDefault(o => o.GetType().FullName == (string)args[0]
                    && Enumerable.Range(0, fields.Length).All(i => Equals(o[fields[i]], values[i]))));
            }
            return new ServerResult((object)null);
        }

        public ServerResult Ping(ClientInfo clientInfo)
        {
            return new ServerResult((object)null);
        }

        public void UnregisterTypeLevelNotification(string eventArgsType, string[] typesToRemove) { }
        public void RegisterTypeLevelNotification(string[] typesRequested, string eventArgsType, NotificationReturn notificationReturnOptions, List<string[]> filterNotificationBy, bool overwriteExistingRegistration) { }
        public ServerResult ServiceRequestInterop(string serviceName, string request, object[] args) { return ServiceRequest(serviceName, request, args); }
        public List<ClientInfo> GetClientsInfo() { return new List<ClientInfo>(); }
        public IWorkstation GetWorkstation() { return null; }
        public ServerResult NegotiateKeyExchange(System.Security.Cryptography.RSAParameters clientParams) { return new ServerResult((object)null); }
        public ServerResult ServiceRequestBasic(byte[] requestData, bool isInterop) { return new ServerResult((object)null); }
        public ServerResult ValidateUser(byte[] encryptedUserName, byte[] encryptedPassword) { return new ServerResult((object)null); }
        public ServerResult ValidateCustomUser(string usernameTag, byte[] encryptedPassword) { return new ServerResult((object)null); }
    }

    /// <summary>
    /// Puts the double in the type manager under the server session's name before any test runs, so the
    /// double never carries that name itself (the program's folder holds the test assemblies too).
    /// </summary>
    internal static class InProcessSessionRegistration
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Register()
        {
            var types = (Dictionary<string, Type>)typeof(TypeManager).GetField("_typesByName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(TypeManager.Instance);
            lock (types)
            {
                types["LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientSession"] = typeof(InProcessSession);
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
