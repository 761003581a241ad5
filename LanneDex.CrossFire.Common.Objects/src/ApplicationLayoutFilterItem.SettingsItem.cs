/*
 * Adds the serialized settings of an Activity Viewer layout filter item to its partial class, as
 * two nullable properties that property grids see as read-only. The layout link is kept out of the
 * grid, while the key is shown under Configuration.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.Drawing.Design;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using LanneDex.CrossFire.Common.Objects.Properties;
    using LanneDex.CrossFire.Common.EditorTypes;
    using LanneDex.CrossFire.Common.Objects.Converter;
    using LanneDex.CrossFire.Common.EditorTypes.DataSource;

    [Serializable]
    [DataContract]
    [Description("Information about individual filter item in the Activity Viewer layout")]
	[UITypeConverter("LanneDex.CrossFire.Common.Objects.ApplicationLayoutFilterItemTypeConverter,LanneDex.CrossFire.Common.Objects")]
	public partial class ApplicationLayoutFilterItem
    {
        #region Properties

        /// <summary>
        /// Still written by the data contract even though the grid hides it, so it travels with the
        /// item when serialized.
        /// </summary>
        [DataMember]
        [ReadOnly(true)]
        [Browsable(false)]
        [DesignOnly(true)]
        public Guid? ApplicationLayoutID
        {
            get;
            set;
        }

        /// <summary>
        /// The grid text comes from ApplicationLayoutFilterItemConverter, and the description text
        /// is looked up in Resources under ApplicationLayoutFilterItemDescription.
        /// </summary>
        [DataMember]
        [ReadOnly(true)]
        [TypeConverter(typeof(ApplicationLayoutFilterItemConverter))]
        [ResourceDescription("ApplicationLayoutFilterItemDescription", typeof(Resources))]
        [DisplayName("Activity Viewer Filter")]
        [Category("Configuration")]
        [Image(@"FilterItems.GIF")]
        [ValidCiphers("N")]
        public int? Key
        {
            get;
            set;
        }
        #endregion
    }
}
