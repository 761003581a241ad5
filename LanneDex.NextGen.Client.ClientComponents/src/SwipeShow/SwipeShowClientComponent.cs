/*
 * Supplies the user interface for a swipe-and-show object. The edit UI is always one control,
 * while the view and static view each choose between a legacy control and a WPF control based on
 * the object's Legacy flag. It also implements ILayoutInfo, giving the layout pane its title,
 * image, tooltip and data object. The view properties read DataObject, which reloads from the
 * first entry of DataObjects on every read, so a value assigned through its setter is replaced on
 * the next read.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
    [ClientComponent(typeof(SwipeAndShow), "Viewer", IconResourceName = "SwipeShow", DisplayNameResourceName = "SwipeShowDisplayName")]
    internal class SwipeShowClientComponent : ProductClientComponent, ILayoutInfo
    {
        #region Variables

        private ISwipeAndShow _dataObject;

        #endregion

        #region Client component

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
               return new SwipeShowEditControl();        
            }
        }

        [ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            get
            {
                // The cast cannot yield null here, because the DataObject getter returns only an
                // ISwipeAndShow or null; a null object falls through to the WPF control.
                if (DataObject != null && (DataObject as ISwipeAndShow).Legacy)
                {
                    return new SwipeShowViewControl(false);
                }
                else
                {
                    return new SwipeShowViewWPFControl(false);
                }
            }
        }

        [ClientComponentStaticViewUI]
        public Control ClientComponentStaticViewUI
        {
            get
            {
                // Same choice as the view UI; the true argument selects the static variant of each
                // control.
                if (DataObject != null && (DataObject as ISwipeAndShow).Legacy)
                {
                    return new SwipeShowViewControl(true);
                }
                else
                {
                    return new SwipeShowViewWPFControl(true);
                }
            }
        }

        #endregion Client component

        #region ILayout Info

        public string PaneTitle
        {
            get
            {
                return DisplayName;
            }
        }

        public string PaneTitleRuntimeSuffix
        {
            get 
            {
                return string.Empty;
            }
        }

        public Image PaneImage
        {
            get
            {
                // The pane image is looked up in the large image list using this component's type
                // as the key.
                return ImageListLarge.Images[ComponentType];
            }
        }

        public string PaneTooltip
        {
            get
            {
                return Properties.Resources.SwipeAndShowToolTip;
            }
        }

        public IDataServiceObject DataObject
        {
            get
            {
                _dataObject = DataObjects[0] as ISwipeAndShow;
                return _dataObject;
            }
            set
            {
                _dataObject = value as ISwipeAndShow;
            }
        }

        #endregion
    }
}
