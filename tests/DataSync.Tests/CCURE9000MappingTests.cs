using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using CCURE9000DataManagerPlugin;
using DataManagerBase;
using Ralvaria.Models;
using Xunit;

namespace DataSync.Tests
{
    /// <summary>
    /// The platform plug-in's personnel mapping as its settings form sets it up: the custom field
    /// grid's mapping becomes the "customFields" setting, and each mapped personnel column lands in
    /// the named user field or, for a "name (UDFid)" target, in the user's custom field of that id.
    /// </summary>
    public class CCURE9000MappingTests
    {
        [Fact]
        public void CustomFieldsChosenInTheSettingsFormAreMappedIntoTheUser()
        {
            var grid = new ctlCustomFields();
            var udfs = new List<UDFData> { new UDFData { id = 7, name = "Badge Id" } };
            var saved = new Hashtable { ["Text1"] = "email", ["Text2"] = "Badge Id (UDF7)" };
            grid.LoadDictionaryOfCustomFields(saved, new List<string> { "Text1", "Text2", "Text3" }, null, udfs);
            HashSet<string> targets = null;
            Hashtable customFields = grid.GetDictionaryOfCustomFields(ref targets);

            var dataManager = new CCURE9000DataManager();
            dataManager.SetSettings(new Hashtable { ["customFields"] = customFields, ["no_images"] = true, ["pelvevel_field"] = "" }, null);

            var personnel = new DataTable();
            foreach (string column in new[] { "ObjectID", "DISABLED", "FirstName", "LastName", "MiddleName", "GUID", "PersonnelTypeID", "CanHost", "Text1", "Text2", "Text3" })
                personnel.Columns.Add(column, typeof(object));
            Guid guid = Guid.NewGuid();
            DataRow row = personnel.Rows.Add(5012, true, "Ada", "Lovelace", "", guid, 3, false, "ada@example.com", "B-100", "unmapped");

            // MapUserData is the step every personnel sync and personnel event runs through
            MethodInfo mapUser = typeof(CCURE9000DataManager).GetMethod("MapUserData", BindingFlags.Instance | BindingFlags.NonPublic);
            var user = (UserData)mapUser.Invoke(dataManager, new object[] { row, null, null, null, new List<int> { 3 } });

            Assert.Equal("5012", user.external_id);
            Assert.False(user.active);
            Assert.Equal(guid.ToString(), user.external_data);
            Assert.Equal("ada@example.com", user.email);
            Assert.Equal("B-100", user.htCustomFields[7]);
            Assert.Single(user.htCustomFields);
        }
    }
}
