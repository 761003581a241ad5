using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Common.ResourceUtility
{
    /// <summary>
    /// One entry of a list control's items: its index in the list and its text.
    /// </summary>
    class ItemPair
    {
        public int Index;

        public string Value { get; set; }
    }

    /// <summary>
    /// A control of the form being translated, as read from its native resources: its layout, the
    /// texts it shows, and the "Old" copies those texts had when read, so that only what was changed
    /// is written back.
    /// </summary>
    class FormItem
    {
        private Orientation _orientation;

        public FormItem()
        {
            Visible = true;
            DefaultOrientation = true;
            Items = new List<ItemPair>();
            OldItems = new List<ItemPair>();
        }

        public TabAlignment Alignment { get; set; }
        public bool AutoSize { get; set; }

        /// <summary>
        /// True until Orientation is first set.
        /// </summary>
        public bool DefaultOrientation { get; private set; }

        public DockStyle Dock { get; set; }
        public string HeaderText { get; set; }
        public string InvalidValueText { get; set; }
        public List<ItemPair> Items { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public object Object { get; set; }
        public string OldHeaderText { get; set; }
        public string OldInvalidValueText { get; set; }
        public List<ItemPair> OldItems { get; set; }
        public Point OldLocation { get; set; }
        public string OldOutOfRangeErrorText { get; set; }
        public Size OldSize { get; set; }
        public string OldText { get; set; }
        public string OldToolTip { get; set; }
        public string OldToolTipText { get; set; }

        public Orientation Orientation
        {
            get { return _orientation; }
            set
            {
                _orientation = value;
                DefaultOrientation = false;
            }
        }

        public string OutOfRangeErrorText { get; set; }

        /// <summary>
        /// Name of the parent control.
        /// </summary>
        public string Parent { get; set; }

        public RightToLeft RightToLeft { get; set; }
        public bool RightToLeftLayout { get; set; }
        public Size Size { get; set; }
        public bool StringOnly { get; set; }
        public int TabIndex { get; set; }
        public string Text { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipText { get; set; }
        public bool TopLevel { get; set; }
        public Type Type { get; set; }
        public bool Visible { get; set; }
        public string ZOrder { get; set; }
    }
}
