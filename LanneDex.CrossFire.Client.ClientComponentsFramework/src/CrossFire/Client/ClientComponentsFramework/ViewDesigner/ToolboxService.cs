/*
 * Supplies the designer with a self-contained toolbox holding one category and one item, a
 * GroupBox. Both GetItemContainers overloads return the same list whatever category is requested.
 * The selected category and item are simply stored and returned, and Refresh only clears the
 * selected item.
 */
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    // This class implements a fake toolboxservice
    // you need it to add toolbox items dynamically, 
    // it will also make your programm independent from
    // the toolbox toggling of the IDE.
    internal class ToolboxService : System.Drawing.Design.ToolboxService
    {
        private CategoryNameCollection _nameCollection = new CategoryNameCollection(new string[] { "EditControls" });
        /// <summary>
        /// Every item the toolbox shows comes from this list, which both GetItemContainers
        /// overloads share.
        /// </summary>
        private IList _itemContainers = new ArrayList(new ToolboxItemContainer[]{
									(new ToolboxItemContainer(new ToolboxItem(typeof(GroupBox))))
								}
			);
        private string _selectedCategory = "EditControls";
        private ToolboxItemContainer _itemContainer = null;

        public ToolboxService()
        {
        }

        protected override CategoryNameCollection CategoryNames
        {
            get { return _nameCollection; }
        }

        /// <summary>
        /// categoryName is ignored, so every category lists the same items.
        /// </summary>
        protected override IList GetItemContainers(string categoryName)
        {
            return _itemContainers;
        }

        protected override IList GetItemContainers()
        {
            return _itemContainers;
        }

        /// <summary>
        /// Clears only the selected item; the categories and item list are left as they are.
        /// </summary>
        protected override void Refresh()
        {
            _itemContainer = null;
        }

        protected override string SelectedCategory
        {
            get { return _selectedCategory; }
            set { _selectedCategory = value; }
        }

        protected override ToolboxItemContainer SelectedItemContainer
        {
            get { return _itemContainer; }
            set { _itemContainer = value; }
        }
    }
}
