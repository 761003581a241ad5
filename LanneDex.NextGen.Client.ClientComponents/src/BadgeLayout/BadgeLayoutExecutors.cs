using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CCUREIDBadgeData;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.BadgeLayout
{
    /// <summary>
    /// Add design Executor 
    /// </summary>
    public class EditDesignExecutor : CrossFire.Client.Core.IExecutor
    {
        /// <summary>
        /// Stays null until the host assigns ClientComponent.
        /// </summary>
        private CrossFire.Client.Core.IClientComponent _component;
        /// <summary>
        /// Represent Edit Design Badge Layout option in navigation tree right click menu
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Properties.Resources.EditDesign;
            }
        }

        /// <summary>
        /// Executor icon.
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return Properties.Resources.BadgingOptionIcon;
            }
        }

        /// <summary>
        /// Executor separator.
        /// </summary>
        public bool Separator
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Client component the executor is attached to.
        /// </summary>
        public CrossFire.Client.Core.IClientComponent ClientComponent
        {
            get { return _component; }

            set
            {
                _component = value;
                // The field is set before the check, so after a null assignment throws, the field
                // still holds null.
                if (_component == null)
                    throw new ArgumentException("ClientComponent");
            }
        }

        /// <summary>
        /// Invoke the Executors action.
        /// </summary>
        /// <param name="args">Additional arguments.</param>
        /// <returns>Not used.</returns>
        public object Execute(EventArgs args)
        {            
            // Does nothing and always returns null.
            return null;
        }

        /// <summary>
        /// Provides a Windows Forms compliant way of invoking the Execute() method.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Additional arguments.</param>
        public void Execute(Object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// Set to true to always show the Executor on a context menu.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {                
                // Returning false leaves placement on the context menu to the host.
                return false;
            }
        }
    }

    /// <summary>
    /// Import design Executor
    /// </summary>
    public class ImportDesignExecutor : CrossFire.Client.Core.IExecutor
    {
        private CrossFire.Client.Core.IClientComponent _component;
        
        /// <summary>
        /// Represent Import Design Badge Layout option in navigation tree right click menu
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Properties.Resources.ImportDesign;
            }
        }

        /// <summary>
        /// Executor icon.
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return Properties.Resources.BadgingOptionIcon;                
            }
        }

        /// <summary>
        /// Executor separator.
        /// </summary>
        public bool Separator
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Client component the executor is attached to.
        /// </summary>
        public CrossFire.Client.Core.IClientComponent ClientComponent
        {
            get { return _component; }

            set
            {
                _component = value;
                if (_component == null)
                    throw new ArgumentException("ClientComponent");
            }
        }

        /// <summary>
        /// Invoke the Executors action.
        /// </summary>
        /// <param name="args">Additional arguments.</param>
        /// <returns>Not used.</returns>
        public object Execute(EventArgs args)
        {           
            // Does nothing and always returns null.
            return null;
        }

        /// <summary>
        /// Provides a Windows Forms compliant way of invoking the Execute() method.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Additional arguments.</param>
        public void Execute(Object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// Set to true to always show the Executor on a context menu.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {                
                return false;
            }
        }
    }

    /// <summary>
    /// Validate Images in Badge Layout before deleting
    /// </summary>
    public class DeleteExecutor : CrossFire.Client.ClientComponentsFramework.DeleteExecutor
    {
        #region Methods

        /// <summary>
        /// Delete Badge Layout if it is not in use.  
        /// </summary>
        /// <param name="args"><c>EventArgs</c> (must be Empty)</param>
        /// <returns>True if deleted.</returns>
        public override object Execute(EventArgs args)
        {
            //Validate badge layout  
            if(ValidateImagesInBadgeLayout() == false)
                return null;
            
            //If this code has been reached image is not in use & OK to delete it.
            return base.Execute(args);
        }

        /// <summary>
        /// Validates images in Badge layout
        /// </summary>
        private bool ValidateImagesInBadgeLayout()
        { 
            // Only the first selected key is examined; any other selected objects are not checked.
            CrossFire.Common.Core.ObjectKey objectKey = ClientComponent.DataObjectKeys[0] as CrossFire.Common.Core.ObjectKey;

            if (objectKey != null)
            {
                string deletedObjectName = string.Empty;

                // The display name is worked out here in each case, but only the type and ID are
                // used further down.
                if (objectKey.ContainsProperty<string>("Name"))
                {
                    deletedObjectName = (string)objectKey.Tag["Name"];
                }
                else if (objectKey.Values != null)
                {
                    deletedObjectName = string.Format(Properties.Resources.NameNotThere, objectKey.ClassType.Name, objectKey.Values[0]);
                }
                else
                {
                    deletedObjectName = objectKey.ClassType.Name;
                }

                Type deletedBadgeLayoutType = objectKey.ClassType;

                // The image check applies only to badge layouts; every other type goes straight on
                // to deletion.
                if (deletedBadgeLayoutType == typeof(CCUREIDBadgeData.BadgeLayout))
                {
                    string sDeletedLayoutID = string.Empty;
                    // Values[0] is taken to be the numeric layout ID, which Int32.Parse in
                    // CheckForImages depends on; a value that is not numeric throws
                    // FormatException.
                    sDeletedLayoutID = objectKey.Values[0].ToString(); //Deleted BadgeLayout ID

                    if (CheckForImages(sDeletedLayoutID) == true)
                    {
                        // The message and the title are both formatted with the translated class
                        // name, so they name the object type rather than the layout.
                        string errorMessage = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InUsedImageError, Properties.Resources.DeletingTitle, CoreUtilities.GetTranslatedNameFromType(ClientComponent.ObjectClass));
                        string errorTitle = string.Format(CultureInfo.CurrentCulture, Properties.Resources.DeletingTitle, CoreUtilities.GetTranslatedNameFromType(ClientComponent.ObjectClass));
                        MessageBox.Show(errorMessage, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion Methods

        #region Private Methods
        /// <summary>
        /// Check for images in the Collection with ParentID as the one that is Deleting.
        /// </summary>
        private bool CheckForImages(string sDeletedBadgeLayoutID)
        {
            bool bFoundInUse = false;
            IDataServiceCollection images;
            int id = Int32.Parse(sDeletedBadgeLayoutID);
            // Background images (ImageType 6) owned by this layout or held in common (ParentID 0)
            // are fetched, but only the ones owned by this layout are checked further.
            string sFilter = "(ParentID = ? or ParentID = 0) and ParentClassType = ? and ImageType = 6";

            object[] args = { id, "CCUREIDBadgeData.BadgeLayout" };
            images = ClientServerConnection.Instance.FindCollection(
                typeof(Images),
                sFilter, args) as IDataServiceCollection;

            //FF 295 -- This fix is for Background image deletion -- If there are more than two badgelayouts and if there is a common background image then it wont allow you to delete it
            if ((images != null) && (images.Count > 0))
            {
                foreach (Images image in images)
                {
                    // Images held in common come back from the filter, but this test skips them,
                    // so they never block a deletion.
                    if (image.ParentID == id)
                    {                        
                        string sDeletedImageName = image.Name.ToUpper();

                        // All BadgeObjectData records are loaded again for each owned image, so
                        // the cost grows with the image count times the number of badges.
                        DataServiceCollection dsImageCollection = (DataServiceCollection)ClientServerConnection.Instance.FindCollection(
                            typeof(BadgeObjectData), null);
                        BadgeObjectData badgeData = null;

                        if (dsImageCollection != null)
                        {
                            int counter = 0;

                            foreach (IDataServiceObject objImages in dsImageCollection)
                            {
                                badgeData = (BadgeObjectData)objImages;

                                if (badgeData != null)
                                {
                                    // Matching ignores case: "Bg.JPG" and "BG.jpg" count as the
                                    // same image.
                                    string sBGImgPath = badgeData.BGImagePath.ToUpper();

                                    if (string.Compare(sBGImgPath, sDeletedImageName.ToUpper()) == 0)
                                    {
                                        counter++;
                                        // One match is allowed, since it is the layout's own use
                                        // of the image; a second match means another badge shares
                                        // it, so the delete is blocked.
                                        if (counter >= 2)
                                        {
                                            bFoundInUse = true;
                                            // This break leaves only the inner loop; the outer
                                            // loop carries on, but the result stays true.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }           

            return bFoundInUse;
        }        
        #endregion
    }
}
