/*
 * Holds one user-defined column (name, SQL type, size, nullability and other settings) and renders
 * its type as bracketed SQL text for scripts. Columns come from the constructor or from
 * ColsFromXml, which reads Col elements. Both paths give an nvarchar with no positive size a size
 * of 50. Size and Maximum share one value. Columns sort by Name through IComparable.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LanneDex.SqlTools.SqlSyncProvisionHelper
{
    public class UDFColumn : IComparable
    {
        public UDFColumn() {
        }
        /// <summary>
        /// With the default size of 0, an nvarchar column becomes nvarchar(50), while other types
        /// keep 0.
        /// </summary>
        public UDFColumn(string name, string ptype, int size = 0, bool nullable = false ) {
            this.Name = name;
            this.PTypeString = ptype;
            this.Size = size;
            this.Nullable = nullable;
            if (string.Compare(this.PTypeString, "nvarchar", StringComparison.OrdinalIgnoreCase) == 0 && this.Size < 1)
            {
                this.Size = 50;
            }
            
        }

        /// <summary>
        /// Examples: nvarchar of size 120 gives "[nvarchar](120)", size 5000 gives
        /// "[nvarchar](max)", decimal of size 4 gives "[decimal](18,4)", and varbinary gives
        /// "[varbinary](max)". Any other type, such as int, gets no suffix. The type is matched
        /// ignoring case but written as stored. A null PTypeString throws at ToUpperInvariant.
        /// </summary>
        public string sqlTypeFormat
        {
            get
            {
                var sb = new StringBuilder("[");
                sb.Append(this.PTypeString);
                sb.Append("]");
                switch (this.PTypeString.ToUpperInvariant())
                {
                    case "VARBINARY":
                        sb.Append("(max)");
                        break;
                    case "NVARCHAR":
                        sb.AppendFormat("({0})", this.Size > 4000 ? "max" : this.Size.ToString());
                        break;
                    case "DECIMAL":
                        sb.AppendFormat("(18,{0})", this.Size);
                        break;
                    default:
                        break;
                }

                return sb.ToString();
            }
        }
        public string DefaultText { get; set; }
        public int DefaultValue { get; set; }
        public int DecimalDigits { get; set; }
        public bool Unique { get; set; }
        public bool Mandatory { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
        public DateTime DefaultDate { get; set; }
        public int Default { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Size reads and writes Maximum, so setting either one changes the nvarchar length or
        /// decimal scale that sqlTypeFormat emits.
        /// </summary>
        public int Size
        {
            get { return this.Maximum;  }
            set { this.Maximum = value; }
        }
        public bool Nullable { get; set; }
        public string Param { get; set; }
        public string TypeString { get; set; }
        public string PTypeString { get; set; }
        public string CustomerLabel { get; set; }
        public string RelatedTable { get; set; }
        public string UdfTable { get; set; }

        /// <summary>
        /// Reads every Col element under the adapter. The name, type and param attributes are
        /// required, and a missing one throws NullReferenceException. Nullable is set only when
        /// null is exactly "true". A size that isn't an integer makes int.Parse throw
        /// FormatException.
        /// </summary>
        public static List<UDFColumn> ColsFromXml(XElement udfTableAdapter)
        {
            var retList = new List<UDFColumn>();
            var cols = udfTableAdapter.Descendants("Col").ToList();

            foreach (var el in cols)
            {
                var column = new UDFColumn();
                column.Name = el.Attribute("name").Value;
                column.PTypeString = el.Attribute("type").Value;
                column.Param = el.Attribute("param").Value;
                if (el.Attribute("null") != null) { column.Nullable = (el.Attribute("null").Value == "true"); }
                if (el.Attribute("size") != null) { column.Maximum = int.Parse(el.Attribute("size").Value); }
                if (string.Compare(column.PTypeString, "nvarchar", StringComparison.OrdinalIgnoreCase) == 0 && column.Size < 1) { column.Size = 50; }
                retList.Add(column);
            }

            return retList;
        }

        /// <summary>
        /// A null or non-UDFColumn argument returns 1, so this column sorts after it. Names are
        /// compared with the culture-sensitive, case-sensitive string.Compare.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            var udfCol = obj as LanneDex.SqlTools.SqlSyncProvisionHelper.UDFColumn;
            if (udfCol == null) { return 1; }

            return string.Compare(this.Name, udfCol.Name);
        }
    }
}
