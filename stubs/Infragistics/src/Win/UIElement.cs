// Stand-in for Infragistics.Win.UIElement: a part of a control on screen (its rectangle and the item, such as a
// grid row, that clicking it selects), found under a point.
using System.Drawing;

namespace Infragistics.Win
{
    public class UIElement
    {
        private readonly System.Func<Point, UIElement> hitTest;

        public UIElement(Rectangle rect, object selectableItem)
            : this(rect, selectableItem, null)
        {
        }

        public UIElement(Rectangle rect, object selectableItem, System.Func<Point, UIElement> hitTest)
        {
            RectInsideBorders = rect;
            Rect = rect;
            SelectableItem = selectableItem;
            this.hitTest = hitTest;
        }

        public Rectangle Rect { get; private set; }
        public Rectangle RectInsideBorders { get; private set; }
        public object SelectableItem { get; private set; }

        public UIElement ElementFromPoint(Point point)
        {
            return hitTest != null ? hitTest(point) : (Rect.Contains(point) ? this : null);
        }
    }
}
