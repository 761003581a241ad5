using System;
using System.Reflection;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace ClientInterface.Tests
{
    /// <summary>
    /// A new import as the persist step validates it before its first save (088 Import.Validate): the automated modes
    /// ask the server's licence authority (in-process here, Local mode), which holds no licence.
    /// </summary>
    [Collection("Local server")]
    public class ImportLicenceTests
    {
        private static readonly PropertyInfo StateProperty = typeof(DataServiceObject).GetProperty("State");

        public ImportLicenceTests()
        {
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        // A new import with its source, set as the editor sets it; the message key of its refusal, or null when it saves.
        private static string Refusal(ImportAutomationMode mode)
        {
            Import import = new Import();
            StateProperty.SetValue(import, ObjectState.New);
            import.ImportSource = new ImportXmlFileSource();
            import.Enabled = true;
            import.DefaultImportMode = ImportMode.Add;
            import.AutomationMode = mode;
            try
            {
                typeof(Import).GetMethod("Validate", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IDataServiceObject) }, null)
                    .Invoke(import, new object[] { null });
                return null;
            }
            catch (TargetInvocationException e)
            {
                return Assert.IsType<DataServiceException>(e.InnerException).ResourceId;
            }
        }

        [Fact]
        public void ANewScheduledImportNeedsTheAutomatedImportLicenceAManualOneDoesNot()
        {
            Assert.Null(Refusal(ImportAutomationMode.ManualOnly));
            Assert.Equal("NoAutomatedImportLicense", Refusal(ImportAutomationMode.PollingOnSchedule));
        }
    }
}
