// Stand-in for the ActiveReports report sections (see ../ActiveReports.csproj): the section kinds, a
// section with its controls and Format event, the group header, and the ordered section collection.
using System;
using System.Collections;
using System.Drawing;

namespace DataDynamics.ActiveReports
{
    /// <summary>The kinds of report sections, in their order on a page.</summary>
    public enum SectionType
    {
        ReportHeader,
        PageHeader,
        GroupHeader,
        Detail,
        GroupFooter,
        PageFooter,
        ReportFooter,
    }

    public enum RepeatStyle
    {
        None,
        OnPage,
    }

    /// <summary>One band of the report layout; it is laid out once per occurrence, after its Format event.</summary>
    public class Section
    {
        private readonly ControlCollection _controls = new ControlCollection();

        public Section()
        {
            Visible = true;
            BackColor = Color.Transparent;
        }

        public string Name { get; set; }

        public SectionType Type { get; internal set; }

        public float Height { get; set; }

        public bool CanShrink { get; set; }

        public bool Visible { get; set; }

        public Color BackColor { get; set; }

        public ControlCollection Controls
        {
            get { return _controls; }
        }

        /// <summary>Raised before the section is laid out for the current record.</summary>
        public event EventHandler Format;

        internal void RaiseFormat(object sender)
        {
            EventHandler handler = Format;
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
            }
        }
    }

    /// <summary>A group header starts a new group whenever the value of its DataField changes.</summary>
    public class GroupHeader : Section
    {
        public string DataField { get; set; }

        public bool KeepTogether { get; set; }

        public RepeatStyle RepeatStyle { get; set; }
    }

    public class SectionEventArgs : EventArgs
    {
        public SectionEventArgs(Section section)
        {
            Section = section;
        }

        public Section Section { get; private set; }
    }

    /// <summary>The report's sections in layout order; SectionAdded is raised for each section put in.</summary>
    public class SectionCollection : CollectionBase
    {
        public event EventHandler<SectionEventArgs> SectionAdded;

        public Section this[int index]
        {
            get { return (Section)List[index]; }
        }

        /// <summary>The section with that name, or null.</summary>
        public Section this[string name]
        {
            get
            {
                foreach (Section section in List)
                {
                    if (section.Name == name)
                    {
                        return section;
                    }
                }
                return null;
            }
        }

        public Section Add(SectionType type, string name)
        {
            return Insert(Count, type, name);
        }

        public Section Insert(int index, SectionType type, string name)
        {
            Section section = type == SectionType.GroupHeader ? new GroupHeader() : new Section();
            section.Type = type;
            section.Name = name;
            List.Insert(index, section);
            return section;
        }

        /// <summary>True when a section of that name is in the collection.</summary>
        public bool Contains(Section section)
        {
            return section != null && this[section.Name] != null;
        }

        public int IndexOf(Section section)
        {
            return List.IndexOf(section);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            EventHandler<SectionEventArgs> handler = SectionAdded;
            if (handler != null)
            {
                handler(this, new SectionEventArgs((Section)value));
            }
        }
    }
}
