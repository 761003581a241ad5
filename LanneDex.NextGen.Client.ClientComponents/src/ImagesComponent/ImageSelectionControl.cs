/*
 * Lets the user attach one image to the bound DataObject, either by linking a shared image through
 * the integer property named by SharedImagePropertyName or by keeping a private Images object
 * inside DataObject.Container. A click on the picture box opens a context menu whose handlers
 * import, select, view or clear the image; each change path first calls RemoveImage, which zeroes
 * the link and marks every private image for deletion, then applies the new choice. GetImage reads
 * back whichever image is current and ShowImage renders its thumbnail, while UpdateState keeps the
 * menu items in step. Initialized must run after DataObject and FormToolTip are assigned.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.ImagesComponent
{
    public partial class ImageSelectionControl : UserControl, ICrossfireUserControl
    {
        #region data members

        /// <summary>
        /// Set true by every RemoveImage call, so any import, selection or clear counts as a
        /// change; cleared only at the end of Initialized.
        /// </summary>
        private bool _isChanged;

        #endregion

        #region constructors

        public ImageSelectionControl()
        {
            // Defaults are assigned before InitializeComponent and match the DefaultValue
            // attributes, so the designer does not serialize them unless changed.
            AllowPrivateImageSelection = true;
            AllowSharedImageSelection = true;
            SharedImagePropertyName = "ImageID";

            InitializeComponent();

            // Paint and Click are wired here rather than in the designer code, after
            // InitializeComponent has created pictureBox.
            pictureBox.Paint += pictureBox_Paint;
            pictureBox.Click += pictureBox_Click;
        }

        #endregion

        #region Implementation of ICrossfireUserControl

        public void Cancel()
        {
        }

        [Description("This is the object which is bound to the control and will be used to save")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataServiceObject DataObject { get; set; }

        public ErrorProvider FormErrorProvider { get; set; }

        public HelpProvider FormHelpProvider { get; set; }

        public ToolTip FormToolTip { get; set; }

        /// <summary>
        /// Expects DataObject and FormToolTip to be set, since UpdateState, GetImage and SetToolTip
        /// dereference them.
        /// </summary>
        public void Initialized()
        {
            // Called first so the shared and private menu items are shown or hidden before the
            // image is loaded.
            UpdateState();
            FormToolTip.SetToolTip(pictureBox, Resources.Tooltip_ClickToSelectImage);

            ShowImage(GetImage());

            // Called again because ShowImage may have set pictureBox.Image, which enables View and
            // Clear.
            UpdateState();
            // Reset because loading no image goes through ClearImage and RemoveImage, which would
            // otherwise report a change that the user never made.
            _isChanged = false;
        }

        public bool IsChanged { get { return _isChanged; } }

        public void Reset()
        {
        }

        /// <summary>
        /// Returns true; image edits are already written into DataObject's property and container
        /// as they happen.
        /// </summary>
        public bool Saving()
        {
            return true;
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets the name of the property when linking shared image. OPTIONAL.
        /// </summary>
        /// <value>
        /// The name of the shared image property.
        /// </value>
        [Browsable(true)]
        [Localizable(false)]
        [DefaultValue("ImageID")]
        public string SharedImagePropertyName { get; set; }

        /// <summary>
        ///  Gets or sets whether the user is allowed to link a shared image.
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow shared image selection]; otherwise, <c>false</c>.
        /// </value>
        [Browsable(true)]
        [Localizable(false)]
        [DefaultValue(true)]
        public bool AllowSharedImageSelection { get; set; }

        /// <summary>
        /// Gets or sets whether the user is allowed to create a private image.
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow private image selection]; otherwise, <c>false</c>.
        /// </value>
        [Browsable(true)]
        [Localizable(false)]
        [DefaultValue(true)]
        public bool AllowPrivateImageSelection { get; set; }

        #endregion

        #region public methods

        /// <summary>
        /// Takes over the placeholder's bounds and anchoring; BringToFront puts this control above
        /// the placeholder in the z-order.
        /// </summary>
        public void AdjustLocaiton(Control placeholder)
        {
            Location = placeholder.Location;
            Size = placeholder.Size;
            Anchor = placeholder.Anchor;
            BringToFront();
        }

        #endregion

        #region private methods

        private bool IsSharedImageSelectionAllowed()
        {
            // All four conditions must hold, so a DataObject without the named property falls back
            // to private-image handling.
            return AllowSharedImageSelection
                && !String.IsNullOrWhiteSpace(SharedImagePropertyName)
                && DataObject != null
                && DataObject.Property.Contains(SharedImagePropertyName);
        }

        private void UpdateState()
        {
            menuItemView.Enabled = menuItemClear.Enabled = pictureBox.Image != null;
            menuItemSelectShared.Visible = IsSharedImageSelectionAllowed();
            menuItemImportPrivate.Visible = AllowPrivateImageSelection;
        }

        private Images GetImage()
        {
            Images image = null;

            // A link value of 0, as written by RemoveImage, means no shared image, so the private
            // branch runs instead.
            if (IsSharedImageSelectionAllowed() && (int)DataObject.Property[SharedImagePropertyName] > 0)
            {
                image = DataUtilities.Downcast<Images>(ClientServerConnection.Instance.FindObject(typeof(Images), (int)DataObject.Property[SharedImagePropertyName]));
            }
            else
            {
                // Returns the first private image not marked for deletion, or null if all have
                // been removed.
                image = DataObject.Container.OfType<Images>().Where(privateImage => privateImage.MarkForDeletion == false).FirstOrDefault();
            }

            return image;
        }

        private void SetPrivateImage(Images newImage)
        {
            // Marks every private image for deletion and zeroes any shared link, so the new
            // private image replaces both kinds.
            RemoveImage();

            if (newImage != null)
            {
                // Reuses an existing container entry when one exists by copying the new data into
                // it and unmarking it, so the container keeps a single private Images object.
                Images privateImage = DataObject.Container.OfType<Images>().FirstOrDefault();

                if (privateImage != null)
                {
                    newImage.CopyTo(privateImage);
                    privateImage.MarkForDeletion = false;
                }
                else
                {
                    DataObject.Container.Add(newImage);
                }
            }

            // Shows the new image's Image bytes directly instead of reloading through GetImage.
            ShowImage(newImage.Image);
        }

        private void SetSharedImage(ObjectKey sharedImageKey)
        {
            RemoveImage();

            if (IsSharedImageSelectionAllowed())
            {
                // Only the first key value is stored, as an integer link. If shared selection is
                // not allowed, GetImage then finds every private image marked for deletion,
                // returns null, and the display is cleared.
                DataObject.Property[SharedImagePropertyName] = sharedImageKey.Values[0];
            }

            ShowImage(GetImage());
        }

        /// <summary>
        /// Edits the object.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="args">The <see cref="EventArgs" /> instance containing the event data.</param>
        /// <returns>
        /// Depending on call, either <c>Dialog.Result.(OK | Cancel)</c>, or <c>null</c>.
        /// </returns>
        private DialogResult? EditImage(Images image, EventArgs args)
        {
            // Opens the Images client component's edit verb on the given object; the as-cast
            // yields null when the verb does not return a DialogResult.
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(typeof(Images));

            clientComponent.DataObjects.Add(image);
            return clientComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", args) as DialogResult?;
        }

        /// <summary>
        /// Shows the image.
        /// </summary>
        /// <param name="image">The image.</param>
        private void ShowImage(Images image)
        {
            if (image != null)
            {
                ShowImage(image.Thumbnail);
            }
            else
            {
                ClearImage();
            }
        }

        /// <summary>
        /// Shows the image.
        /// </summary>
        /// <param name="imageData">The image data.</param>
        private void ShowImage(byte[] imageData)
        {
            // Converts the raw byte data into a bitmap for display.
            pictureBox.Image = ImageUtilities.ConvertImageData(imageData);
        }

        /// <summary>
        /// Clears the image.
        /// </summary>
        private void ClearImage()
        {
            // Clearing also removes the stored image, so ShowImage(null) marks the control as
            // changed.
            pictureBox.Image = null;

            RemoveImage();

            UpdateState();
        }

        /// <summary>
        /// Removes the image.
        /// </summary>
        private void RemoveImage()
        {
            if (IsSharedImageSelectionAllowed())
            {
                // Writes 0, which GetImage treats as no shared image.
                DataObject.Property[SharedImagePropertyName] = 0;
            }

            foreach (Images image in DataObject.Container.OfType<Images>())
            {
                image.MarkForDeletion = true;
            }

            _isChanged = true;
        }

        #endregion

        #region event handling & structors

        private void pictureBox_Click(object sender, EventArgs e)
        {
            // Cursor.Position is in screen coordinates, so it is converted to pictureBox
            // coordinates to open the menu at the click point.
            menuSelection.Show(pictureBox, pictureBox.PointToClient(Cursor.Position));
        }

        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (pictureBox.Image == null)
            {
                // Draw "Click to select image"
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                string text = Resources.Tooltip_ClickToSelectImage;
                SizeF measureise = e.Graphics.MeasureString(text, Font, pictureBox.Width);
                // Centers the text vertically: with a height of 100 and measured text height 20,
                // the text starts at y = 40.
                PointF point = new PointF(0, pictureBox.Height / 2 - (measureise.Height / 2));

                // The rectangle starts at that point but keeps the full picture box size, so
                // wrapped lines run to the control width and are centered horizontally.
                RectangleF rect = new RectangleF(point, pictureBox.Size);
                TextRenderer.DrawText(e.Graphics, text, Font, Rectangle.Round(rect), Color.Black, Color.Empty, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak);
            }

            base.OnPaint(e);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            FormToolTip.Show(Resources.Tooltip_ClickToSelectImage, this);
        }

        private void menuItemView_Click(object sender, EventArgs e)
        {
            EditImage(GetImage(), EventArgs.Empty);
        }

        private void menuItemImportPrivate_Click(object sender, EventArgs e)
        {
            Images image = DataUtilities.Downcast<Images>(ClientServerConnection.Instance.CreateObject(typeof(Images)));
            // Opens the editor modally and without saving on close, so the private image is only
            // kept in DataObject's container when the user confirms.
            ExecutorEventArgs args = new ExecutorEventArgs
            {
                ModelessForm = false,
                SaveObjectOnClose = false,
                NoSaveNewAndSave = true
            };

            image.ImageType = ImageType.PrivateImage;
            // Links the new private image to the bound object before editing.
            image.ParentObjectKey = DataObject.ObjectKey;

            DialogResult? result = EditImage(image, args);

            if (result == DialogResult.OK)
            {
                SetPrivateImage(image);
                UpdateState();
            }
        }

        private void menuItemSelectShared_Click(object sender, EventArgs e)
        {
            // Restricts the selection list to Images whose ImageType equals SharedImage via the
            // parameterized filter.
            using (ObjectSelectionControlForm form = new ObjectSelectionControlForm(new[] { typeof(Images) }.ToList(), false, false, false, false,
                "ImageType = ?", new object[] { ImageType.SharedImage }, null))
            {
                form.EnableNewButton = true;
                // The form's New button creates a shared image through OnNewSharedImage.
                form.OnNewObject += OnNewSharedImage;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    SetSharedImage(form.SelectedObject);
                    UpdateState();
                }

                // Detached before the form is disposed so the form no longer references this
                // control.
                form.OnNewObject -= OnNewSharedImage;
            }
        }

        private void menuItemClear_Click(object sender, EventArgs e)
        {
            ClearImage();
        }

        private void OnNewSharedImage(object sender, HandledEventArgs args)
        {
            // The new image is typed as shared so it appears in the shared selection list; the
            // edit result is ignored and the event is marked handled either way.
            Images image = DataUtilities.Downcast<Images>(ClientServerConnection.Instance.CreateObject(typeof(Images)));

            image.ImageType = ImageType.SharedImage;

            EditImage(image, EventArgs.Empty);
            args.Handled = true;
        }

        #endregion
    }
}
