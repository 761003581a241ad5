using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using TORLEVO.Enterprise.Common.Services;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// Saving the user defined field editor writes the uniqueness option chosen in its radio
    /// buttons to the field definition.
    /// </summary>
    public class UdfFieldDefUniquenessTests
    {
        [Fact]
        public void AUniqueFieldSetToNotUniqueIsSavedAsNotUnique()
        {
            // a system with one partition, as the partition cache lists it (no server here)
            FieldInfo cacheField = typeof(CorePartitionCache).GetField("_partitionCache", BindingFlags.Static | BindingFlags.NonPublic);
            object previousCache = cacheField.GetValue(null);
            DataTable partitions = new DataTable("CorePartition");
            partitions.Columns.Add("ObjectID", typeof(int));
            partitions.Columns.Add("Name", typeof(string));
            partitions.PrimaryKey = new[] { partitions.Columns["ObjectID"] };
            partitions.Rows.Add(1, "Default");
            partitions.AcceptChanges();
            DataServiceCollection cache = new DataServiceCollection(typeof(CorePartition));
            cache.Criteria = new CollectionCriteria(typeof(CorePartition), null);
            typeof(DataServiceCollection).GetProperty("DataTable").SetValue(cache, partitions, null);
            cacheField.SetValue(null, cache);
            try
            {
                // an existing field that is unique in the system
                var fieldDef = new UdfFieldDef();
                fieldDef.Uniqueness = UdfUniqueness.UniqueInSystem;
                using (var editor = new Editor())
                {
                    typeof(UdfFieldDefEditControl).GetField("_fieldDef", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, fieldDef);
                    var notUnique = (RadioButton)editor.Controls.Find("radNotUnique", true).Single();
                    var uniqueSystem = (RadioButton)editor.Controls.Find("radUniqueSystem", true).Single();
                    uniqueSystem.Checked = true;

                    // the user picks the not-unique option and saves
                    notUnique.Checked = true;
                    editor.Saving(editor, new SaveObjectEventArgs(SaveOption.SaveAndClose));

                    Assert.Equal(UdfUniqueness.NotUnique, fieldDef.Uniqueness);
                }
            }
            finally
            {
                cacheField.SetValue(null, previousCache);
            }
        }

        /// <summary>
        /// The editor without the server's list of tables that fields may be added to.
        /// </summary>
        private sealed class Editor : UdfFieldDefEditControl
        {
            public override List<UdfSupportedType> GetSupportedTypes()
            {
                return new List<UdfSupportedType>();
            }
        }
    }
}
