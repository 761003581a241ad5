/*
 * Abstract base for report parameters: it holds a name, category, description, an untyped value
 * and an optional list of predefined values, with attributes that steer both the property-grid
 * designer and XML serialization. Names assigned through the Name property are normalized by
 * AdjustName, while the constructors store the given name unchanged. RawValue is the single store
 * for the value; typed subclasses cast it, and Value renders it as text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.CrossFire.Common.ReportServiceLayer.Parameters
{
    public abstract class Parameter : IParameter
    {
        #region Constants

        /// <summary>
        /// Marker that AdjustName forces onto the start of every name set through the Name
        /// property.
        /// </summary>
        public const string PARAMETER_PREFIX = "$";
        protected const string DEF_CATEGORY = "Parameter";

        #endregion // Constants

        #region Fields

        private string _name;
        private string _category;
        private object _value;
        private string _description;
        private IList _predefinedValues;

        #endregion // Fields

        #region Properties
        ///<summary>
        ///Designtime Browsable property.
        ///</summary>
        [Browsable(true)]
        [Category(DEF_CATEGORY)]
        [DesignOnly(true)]
        [DisplayName("Name")]
        [Description("Name of the parameter")]
        [XmlAttribute]
        public string Name
        {
            get { return _name; }
            // Every assignment goes through AdjustName, so a name set here always reads back with
            // the prefix and without spaces; assigning null throws NullReferenceException inside
            // Trim.
            set { _name = AdjustName(value); }
        }
        
        ///<summary>
        ///Designtime only Categoty property.
        ///</summary>
        [Category(DEF_CATEGORY)]
        [DesignOnly(true)]
        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }

        ///<summary>
        ///Designtime only Browsable Value property.
        ///</summary>
        [Browsable(false)]
        [DesignOnly(true)]
        public virtual string Value
        {
            // Throws NullReferenceException when the raw value is null.
            get { return _value.ToString(); }
        }

        /// <summary>
        /// Designtime only list of PredefinedValues.
        /// </summary>
        [Browsable(false)]
        [DesignOnly(true)]
        [XmlIgnore]
        public virtual IList PredefinedValues
        {
            get { return _predefinedValues; }
        }

        [Browsable(true)]
        [Category(DEF_CATEGORY)]
        [DesignOnly(true)]
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        [XmlElement]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [Browsable(false)]
        [DesignOnly(false)]
        [XmlElement]
        public object RawValue
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion // Properties

        #region Constructors
        protected Parameter(string name, object rawValue)
            : this(name, rawValue, null)
        {
        }

        protected Parameter(string name, object rawValue, IList predefinedValues)
        {
            // The name is stored directly, bypassing AdjustName, so names passed by subclasses,
            // such as "$NewBoolParameter", must already carry the prefix and contain no spaces to
            // match the form the Name setter produces.
            _name = name;
            _value = rawValue;
            _predefinedValues = predefinedValues;
        }

        #endregion // Constructors

        #region Private members

        private static string AdjustName(string name)
        {
            // Example: "  my value " becomes "my_value" and then "$my_value"; "$x y" becomes
            // "$x_y" with no second prefix. Only inner spaces are replaced, not tabs or other
            // whitespace.
            string res = name.Trim().Replace(' ', '_');
            if (!res.StartsWith(PARAMETER_PREFIX))
                res = PARAMETER_PREFIX + res;

            return res;
        }

        #endregion // Private members
    }
}
