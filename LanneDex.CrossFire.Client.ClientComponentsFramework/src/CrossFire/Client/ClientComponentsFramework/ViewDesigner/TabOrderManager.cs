/*
 * Assigns TabIndex values across a designed control tree by sorting each container's children into
 * a layout grid and then walking down into nested containers. The public constructor only records
 * the root container. SetTabOrder creates one child manager per nested container through the
 * private constructor, which estimates that container's cell size and top edge from its children.
 * All managers share one scheme-override table, and the running counter is passed down into each
 * child manager and comes back as its return value. After numbering, labels linked to a field are
 * pulled just ahead of it, and each container's indices are renumbered in steps of ten.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    internal class TabOrderManager
    {
        private Control _container;
        private IComponentPresentationService _presentationService;
        /// <summary>
        /// Maps a control to the TabScheme used for its children; the table is shared by every
        /// manager in one run, so an override set on the root applies at any depth.
        /// </summary>
        private Hashtable _schemeOverrides;
        /// <summary>
        /// Running counter; TabIndex values are ten times it, which leaves room for a linked label
        /// just below its field.
        /// </summary>
        private int _curTabIndex;

        /// <summary>
        /// Lowest Y among the container's children, which is the top edge of grid row 0.
        /// </summary>
        private int _cellTop;
        /// <summary>
        /// These defaults apply only to the root manager, whose constructor does not estimate a
        /// grid.
        /// </summary>
        private int _cellHeight = 1;
        private int _cellWidth = 1;

        private int _maxRow = 1;
        private int _maxCol = 3;
        public TabOrderManager(Control container, IComponentPresentationService presentationService)
        {
            this._container = container;
            this._curTabIndex = 0;
            this._schemeOverrides = new Hashtable();
            this._presentationService = presentationService;
        }
        private TabOrderManager(Control container, int curTabIndex, Hashtable schemeOverrides, IComponentPresentationService presentationService)
        {
            _container = container;
            _curTabIndex = curTabIndex;
            _schemeOverrides = schemeOverrides;
            _presentationService = presentationService;

            // Starts from the smallest positive height among the children, skipping plain Control
            // instances, or 1 when there are none.
            _cellHeight = container.Controls.Cast<Control>()
                .Where(control => control.GetType() != typeof(Control) && control.Height > 0)
                .Select(control => control.Height).DefaultIfEmpty(1).Min();

            // Column width comes from the outermost parent's width, not this container's; for
            // example, a 900-pixel form gives 300-pixel columns.
            _cellWidth = MainParent.Width / _maxCol;
            _maxRow = container.Height / Math.Max(1, _cellHeight);
            // Searches every pair of children that are not plain Controls for the smallest squared
            // distance between centres; a pair only counts if it is closer than the container
            // height, otherwise both indices stay 0.
            int minDist = container.Size.Height * container.Size.Height;
            int firstIdx = 0;
            int secondIdx = 0;
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Control outerControl = container.Controls[i];
                if (outerControl.GetType() != typeof(Control))
                {
                    for (int j = i + 1; j < container.Controls.Count; j++)
                    {
                        Control firstControl = container.Controls[i];
                        Control secondControl = container.Controls[j];
                        if (secondControl.GetType() != typeof(Control))
                        {
                            Point firstCenter = firstControl.Location + (new Size(firstControl.Size.Width / 2, firstControl.Size.Height / 2));
                            Point secondCenter = secondControl.Location + (new Size(secondControl.Size.Width / 2, secondControl.Size.Height / 2));
                            int dist = (secondCenter.X - firstCenter.X) * (secondCenter.X - firstCenter.X) + (secondCenter.Y - firstCenter.Y) * (secondCenter.Y - firstCenter.Y);
                            if (dist < minDist)
                            {
                                firstIdx = i;
                                secondIdx = j;
                                minDist = dist;
                            }
                        }
                    }
                }
            }
            if (firstIdx != secondIdx)
            {
                // The vertical gap of the closest pair becomes the row height when it is nonzero;
                // for example, neighbours at Y=10 and Y=35 give 25, while a side-by-side pair
                // keeps the height-based estimate.
                int absVal = Math.Abs(container.Controls[firstIdx].Location.Y - container.Controls[secondIdx].Location.Y);
                if (absVal > 0)
                {
                    _cellHeight = absVal;
                }
            }
            // Unlike the estimates above, this minimum includes plain Control children.
            _cellTop = container.Controls.Cast<Control>().Select(control => control.Location.Y).DefaultIfEmpty(0).Min();
        }

        /// <summary>
        /// Walks the Parent links up to the topmost control.
        /// </summary>
        private Control MainParent
        {
            get
            {
                Control parent = _container;
                while (parent.Parent != null)
                {
                    parent = parent.Parent;
                }
                return parent;
            }
        }

        private IComponentPresentationService PresentationService
        {
            get { return _presentationService; }
        }

        /// <summary>
        /// Sets the scheme used when numbering the children of c; c itself is still ordered by its
        /// parent's scheme.
        /// </summary>
        public void SetSchemeForControl(Control c, TabScheme scheme)
        {
            _schemeOverrides[c] = scheme;
        }

        /// <summary>
        /// Returns next free TabIndex.
        /// </summary>
        public int SetTabOrder(TabScheme scheme)
        {
            try
            {
                // Tab pages are numbered in their collection order, not by position, and a child
                // manager then numbers each page's contents, resuming the shared counter.
                if (_container is TabControl)
                {
                    foreach (TabPage page in (_container as TabControl).TabPages)
                    {
                        page.TabIndex = 10 * _curTabIndex++;
                        _curTabIndex = (new TabOrderManager(page, _curTabIndex, _schemeOverrides, _presentationService)).SetTabOrder(scheme);
                    }
                }
                else
                {
                    ArrayList controls = new ArrayList();
                    controls.AddRange(_container.Controls);

                    // Sorting a copy leaves the container's own Controls collection order
                    // unchanged.
                    controls.Sort(new TabSchemeComparer(scheme, _cellTop, _cellWidth, _cellHeight, _maxCol, _maxRow));

                    foreach (Control control in controls)
                    {
                        // Fields start at 10n+1 so that a linked label can take 10n, one below its
                        // field; the children of a nested container continue the counter, and
                        // later siblings carry on from wherever that leaves it.
                        control.TabIndex = 10 * _curTabIndex++ + 1;
                        if (control.Controls.Count > 0)
                        {
                            TabScheme s = scheme;
                            if (_schemeOverrides.Contains(control))
                                s = (TabScheme)_schemeOverrides[control];
                            _curTabIndex = (new TabOrderManager(control, _curTabIndex, _schemeOverrides, _presentationService)).SetTabOrder(s);
                        }
                    }

                    foreach (Control control in controls)
                    {
                        Label label = control as Label;
                        if (label == null)
                        {
                            // Names the presentation service links to this control, other than its
                            // own, are looked up among this container's children; each one that is
                            // a Label is placed directly before the control, so a field at 11
                            // pulls its label to 10.
                            foreach (var l in PresentationService.GetLinkedComponents(control.Name).Where(name => name != control.Name))
                            {
                                Label con = _container.Controls[l] as Label;
                                if (con != null)
                                {
                                    con.TabIndex = control.TabIndex - 1;
                                }
                            }
                        }
                    }
                    //Normalize the whole tab order of this container
                    _curTabIndex = controls.Cast<Control>().Select(control => control.TabIndex).DefaultIfEmpty(10 * _curTabIndex).Min() / 10;

                    // The counter is reset to the smallest index here divided by ten, and every
                    // child is then renumbered in TabIndex order in steps of ten; for example,
                    // from 0, fields at 1 and 11 with a label at 10 become 0, 10 and 20, and 3 is
                    // returned.
                    foreach (Control c in controls.Cast<Control>().Select(c => c).OrderBy(c => c.TabIndex).ToArray())
                    {
                        c.TabIndex = 10 * _curTabIndex++;
                    }
                }

                return _curTabIndex;
            }
            catch (Exception)
            {
                // Any exception here or in a nested container yields 0 as the next free index, so
                // the caller's counter restarts from zero.
                return 0;
            }
        }

        /// <summary>
        /// Orders two controls by the grid cell holding their left edge and vertical centre, with
        /// the scheme choosing row-major or column-major order.
        /// </summary>
        private class TabSchemeComparer : IComparer
        {
            private TabScheme comparisonScheme;
            private int _cellTop;
            private int _cellHeight = 1;
            private int _cellWidth = 1;
            private int _maxRow = 1;
            private int _maxCol = 4;

            internal TabSchemeComparer(TabScheme scheme, int cellTop, int cellWidth, int cellHeigt, int maxCol, int maxRow)
            {
                comparisonScheme = scheme;
                _cellTop = cellTop;
                _cellHeight = cellHeigt;
                _cellWidth = cellWidth;
                _maxCol = maxCol;
                _maxRow = maxRow;
            }

            public int Compare(Object x, Object y)
            {
                Control c1 = x as Control;
                Control c2 = y as Control;

                if (c1 == null || c2 == null)
                    return 0;

                // None makes every pair compare equal, which leaves the resulting order to the
                // sort itself.
                if (comparisonScheme == TabScheme.None)
                    return 0;

                // In a right-to-left culture, the value from Utils.MirrorControlLocation replaces
                // Location.X for the column calculation.
                int c1x = Utils.CurrentCulture.TextInfo.IsRightToLeft ? Utils.MirrorControlLocation(c1) : c1.Location.X;
                int c2x = Utils.CurrentCulture.TextInfo.IsRightToLeft ? Utils.MirrorControlLocation(c2) : c2.Location.X;

                int x1 = (c1x) / _cellWidth;
                // The row comes from the vertical centre measured from _cellTop; for example, with
                // top 10 and height 25, a control at Y=40 with height 20 has its centre at 50 and
                // lands in row (50-10)/25 = 1.
                int y1 = (c1.Location.Y + c1.Size.Height / 2 - _cellTop) / _cellHeight;

                int x2 = (c2x) / _cellWidth;
                int y2 = (c2.Location.Y + c2.Size.Height / 2 - _cellTop) / _cellHeight;

                //This piece of code is used to avoid the "faulty" control sorting
                //LABEL would be at 0,0 and pressing "Tab" from an edit box it will go to
                //the LABEL and not the OTHER EDIT BOX
                if (Utils.IsContainer(c1) != Utils.IsContainer(c2))
                {
                    // When exactly one of the two is a container, only rows are compared, so such
                    // a pair in the same row compares equal.
                    return y1 - y2;
                }

                // Two controls in the same cell are ordered by their X value, smaller first.
                if (x1 == x2 && y1 == y2)
                    return c1x - c2x;

                // AcrossFirst is row-major; every other scheme, including DownFirst, is
                // column-major.
                if (comparisonScheme == TabScheme.AcrossFirst)
                {
                    if (y1 == y2)
                        return x1 - x2;
                    else
                        return y1 - y2;
                }
                else
                {
                    if (x1 == x2)
                        return y1 - y2;
                    else
                        return x1 - x2;
                }
            }
        }

        /// <summary>
        /// Sets the numbering order for a container's children: None applies no positional order,
        /// AcrossFirst runs along each row, and DownFirst runs down each column.
        /// </summary>
        public enum TabScheme : int
        {
            None = 0,
            AcrossFirst = 1,
            DownFirst = 2,
        };
    }
}
