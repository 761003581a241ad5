/*
 * A WinForms control for editing one image record (IImages) inside the client component framework.
 * The host assigns DataObject. That binds the record to the picture box and image-type text
 * through ImagesBindingSource, then calls ResetDataObject to give new records their defaults and
 * to choose which owner-name controls are shown. The import button opens a capture form from
 * CCUREIDCapture; when that form closes, the returned bitmap is stored on the record as JPEG
 * bytes, and the capture date and size text are refreshed. Saving cancels the save while the
 * record has no image bytes. Nearly every method reads _ourImageObject, so DataObject must be set
 * to an IImages before Load or any click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Drawing;

using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.IO;
using CCUREIDCommons;
using Utilities = LanneDex.CrossFire.Common.Shared.Utilities;

namespace LanneDex.NextGen.Client.ClientComponents.ImagesComponent
{
    /// <summary>
    /// Summary description for ImagesEditControl.
    /// </summary>
    public partial class ImagesEditControl: UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Creates one trace switch, named "ImagesComponent", shared by all instances; it gates the
        /// verbose XFTrace messages in the constructor, the DataObject setter and Dispose.
        /// </summary>
        static ImagesEditControl()
        {
            _traceSwitch = new TraceSwitch("ImagesComponent", "ImagesEdit Trace Switch");
        }

        public ImagesEditControl()
        {
            Utilities.XFTrace(ImagesEditControl._traceSwitch, TraceLevel.Verbose, "In ImagesEditControl constructor");

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            if (DesignMode == false)
            {
                //  Reverse the ordering of controls when laying out a control for a right-to-left-language.
                Utilities.HandleRightToLeftLayout(this, true);
            }
		}

        public string HelpNameSpace
        {
            get 
            { 
                // Relative path that Utility.GetHelpNameSpace turns into the help namespace.
                string helpFile = @"help\MainHelp.chm";               
                return Utility.GetHelpNameSpace(helpFile);
            }
        }

        public string HelpKeyWord
        {
            // The topic is fixed, whatever the image type of the bound record.
            get { return @"Personnel.chm::/Images.htm"; }
        }

        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            // The order matters: _ourImageObject must be assigned before ResetDataObject, which
            // reads it. If value is not an IImages, the cast yields null and ResetDataObject
            // throws.
            set
            {
                Utilities.XFTrace(ImagesEditControl._traceSwitch, TraceLevel.Verbose, "New Images DataObject Set");
                _dataObject = value;
                _ourImageObject = _dataObject as IImages;
                ImagesBindingSource.DataSource = value;
                ResetDataObject();
            }
        }

        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get
            {
                return ImagesErrorProvider;
            }
        }

        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get
            {
                return ImagesBindingSource;
            }
        }

        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get
            {
                return ImagesHelpProvider;
            }
        }

        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get
            {
                return ImagesToolTip;
            }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new instance is built on every get, so changes to a returned object do not
                // carry over to the next read.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.PartitionEnabled = true;             
                return behavior;
            }
        }

        /// <summary>
        /// Defaults a new record, then shows or hides the owner-name controls by image type. For
        /// example, StaticBadgeImage shows the owner text with the static-view label, while Badge
        /// or WalkThru shows it with the person-name label.
        /// </summary>
        public void ResetDataObject()
        {
            if (_ourImageObject.State == ObjectState.New)
            {
                // A new record with no type becomes a dynamic badge image whose parent class is
                // BadgeLayout.
                if (_ourImageObject.ImageType == ImageType.Unknown) // Just make it something...
                {
                    _ourImageObject.ImageType = ImageType.DynamicBadgeImage;
                    _ourImageObject.ParentClassType = typeof(CCUREIDBadgeData.BadgeLayout);
                }
                _ourImageObject.ParentID = 0;
                btnImportImage.Enabled = true;

                _ourImageObject.ImageCaptureDate = LanneDex.NextGen.Common.SecurityObjects.Personnel.UTCNowNoMilliseconds(true);

                // Enables the host form's name box and gives it focus, so a new record can be
                // named.
                enableName(this.Parent, true);

                OwnerNameText.Text = "";
            }

            if (_ourImageObject.ImageCaptureDate != null)
            {
                // The stored date is converted with ToLocalTime before display.
                ImageCaptureDate.Text = _ourImageObject.ImageCaptureDate.ToLocalTime().ToString();
            }
            if (_ourImageObject.ImageType == ImageType.Badge || _ourImageObject.ImageType == ImageType.WalkThru)
            {
                OwnerNameText.Visible = true;
                labelNameOfPerson.Visible = true;
                labelStaticViewOwner.Visible = false;
            }
            else if (_ourImageObject.ImageType == ImageType.StaticBadgeImage)
            {
                OwnerNameText.Visible = true; 
                labelNameOfPerson.Visible = false;
                labelStaticViewOwner.Visible = true;
            }
            else
            {
                OwnerNameText.Visible = false;
                labelNameOfPerson.Visible = false;
                labelStaticViewOwner.Visible = false;
            }
            // Runs after the chain above. For DynamicBadgeImage it also enables import on existing
            // records, which the earlier block enables only for new ones.
            if (_ourImageObject.ImageType == ImageType.DynamicBadgeImage)
            {
                OwnerNameText.Visible = false;
                labelNameOfPerson.Visible = false;
                btnImportImage.Enabled = true;
            }

            SetSizeText();
        }

        /// <summary>
        /// Looks only at the direct children of Parent for an ICrossfireUserControl named
        /// "nameTextBox", and stops at the first match. A null Parent (control not yet placed on a
        /// form) does nothing.
        /// </summary>
        private void enableName(Control Parent, bool Enabled)
        {
            if (Parent == null)
                return;
            foreach (Control control in Parent.Controls)        // for control in parent container
            {
                if (control is ICrossfireUserControl)
                {
                    string mc = control.Name;

                    if (mc == "nameTextBox") // if the control is the name text box
                    {
                        (control as TextBox).Enabled = Enabled;         // allow or disallow for editing based on input parameter
                        if (Enabled)
                            control.Focus();
                        return;
                    }
                }
            }
        }

        #region IControlEvent Members

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Blocks the save and marks the picture box while the record holds no image bytes;
        /// captureForm_FormClosed clears the mark once an image arrives.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (_ourImageObject.Image == null)
            {
                string message = String.Format(CultureInfo.CurrentCulture, Properties.Resources.ImageRecordMustHaveImage);
                ImagesErrorProvider.SetError(pBoxImage, message);
                args.CancelArgs.Cancel = true;
            }
        }

        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Because base.OnInvalidated is not called, the Invalidated event is not raised for this
        /// control.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs args)
        {
        }

        #endregion

        #region Photo Capture

        private void btnImportImage_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The capture utility is created on first use and reused by later clicks and by
                // captureForm_FormClosed.
                if (_ccureIdNextGen == null)
                {
                    _ccureIdNextGen = new CCUREIDCapture.CaptureUtility();
                }
                CCUREIDCapture.ICaptureForm captureForm = _ccureIdNextGen.Capture("DynamicBadgeImage");
                // Subscribed before ShowDialog, so the bitmap is collected when the modal form
                // closes.
                captureForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(captureForm_FormClosed);

                IniFileLib.ParamsDat paramDat = new IniFileLib.ParamsDat();
                paramDat.caption = "CCUREID Import Image";
                paramDat.imageTypeName = "ImportImage";
                paramDat.siteCode = "123";
                paramDat.cardNum = "0"; // no capabilities set
                paramDat.fileName = "";
                // The parameters are written before the dialog opens.
                paramDat.Write();
                captureForm.ShowDialog(this);

                // Lets Dispose release the capture form together with the control's other
                // components; each click adds one more form.
                this.components.Add(captureForm as Component);    // make IDisposable
                // ShowDialog is modal and FormClosed fires before it returns, so the new bytes are
                // already on the record here.
                SetSizeText();
            }
            catch (Exception ex)
            {
                // Any exception from the capture steps is shown in an error box and not rethrown.
                string message = String.Format(CultureInfo.CurrentCulture, Properties.Resources.ErrorInCCUREID, ex.Message);
                MessageBox.Show(message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void captureForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Bitmap imageBmp = null;
            // A null bitmap leaves both the record and the display unchanged.
            imageBmp = _ccureIdNextGen.HandleCaptureForm_FormClosed(sender, e);

            if (imageBmp != null)
            {
                ImagesErrorProvider.SetError(pBoxImage, null);
                if (pBoxImage.Image != null)
                {
                    // The previous picture is disposed before it is replaced, which releases its
                    // GDI resources.
                    pBoxImage.Image.Dispose();
                }
                pBoxImage.Image = imageBmp;
                // The record always receives a JPEG re-encoding of the bitmap, whatever format the
                // capture produced.
                using (MemoryStream stream = new MemoryStream())
                {
                    imageBmp.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    _ourImageObject.Image = stream.ToArray();
                }

                // An oversized image only raises a warning; the bytes stay on the record and the
                // save is not blocked here.
                if (!_ourImageObject.ValidateImageSize())
                {
                    string message = Properties.Resources.ImageTooBig;
                    MessageBox.Show(message, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                _ourImageObject.ImageCaptureDate = LanneDex.NextGen.Common.SecurityObjects.Personnel.UTCNowNoMilliseconds(true);
                ImageCaptureDate.Text = _ourImageObject.ImageCaptureDate.ToLocalTime().ToString();
            }
        }

        #endregion

        #region Event Handlers



        /// <summary>
        /// Portrait, Badge, WalkThru and StaticBadgeImage records lock the host's name box; every
        /// other type leaves it editable.
        /// </summary>
        private void ImagesEditControl_Load(object sender, System.EventArgs e)
        {
            Control parent = this.Parent;

            if (_ourImageObject.ImageType == ImageType.Portrait || _ourImageObject.ImageType == ImageType.Badge
                || _ourImageObject.ImageType == ImageType.WalkThru || _ourImageObject.ImageType == ImageType.StaticBadgeImage)
            {
                enableName(this.Parent, false);
            }
            else
            {
                enableName(this.Parent, true);
            }
            // The owner name is filled from the record here, after ResetDataObject has cleared it
            // for new records.
            OwnerNameText.Text = _ourImageObject.OwnerName;
        }

        /// <summary>
        /// Decodes the stored bytes to read the dimensions. For example, a 640x480 image of 12345
        /// bytes gives " 640 x 480 ( &lt;GetImageSize&gt; [12345])". With no image, the existing
        /// text is left as it is.
        /// </summary>
        private void SetSizeText()
        {
            if (_ourImageObject.Image != null)
            {
                using (MemoryStream imageStream = new MemoryStream(_ourImageObject.Image))
                {
                    // Image.FromStream needs the stream open for the image's lifetime, so both are
                    // disposed together once the size is read.
                    using (System.Drawing.Image pictureImage = System.Drawing.Image.FromStream(imageStream))
                    {
                        int width = pictureImage.Width;
                        int height = pictureImage.Height;
                        ImageSize.Text = " " + width.ToString() + " x " + height.ToString() + " ( " + _ourImageObject.GetImageSize().ToString();
                        ImageSize.Text += " [" + _ourImageObject.Image.Length.ToString() + "])";
                    }
                }
            }
        }
        #endregion


        #region Dispose Resources

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            // components holds the error provider, binding source, tooltip and any capture forms
            // added on import; all of them are disposed here.
            Utilities.XFTrace(ImagesEditControl._traceSwitch, TraceLevel.Verbose, "In ImagesEditControl Dispose");

			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagesEditControl));
            this.ImagesErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ImagesHelpProvider = new System.Windows.Forms.HelpProvider();
            this.pBoxImage = new System.Windows.Forms.PictureBox();
            this.ImagesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ImageCaptureDate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labImageCaptureDate = new System.Windows.Forms.Label();
            this.labelStaticViewOwner = new System.Windows.Forms.Label();
            this.ImageTypeText = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.ImagesToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnImportImage = new System.Windows.Forms.Button();
            this.OwnerNameText = new System.Windows.Forms.TextBox();
            this.labelNameOfPerson = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labImageSize = new System.Windows.Forms.Label();
            this.ImageSize = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ImagesErrorProvider
            // 
            this.ImagesErrorProvider.ContainerControl = this;
            // 
            // pBoxImage
            // 
            this.pBoxImage.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.ImagesBindingSource, "Image", true));
            resources.ApplyResources(this.pBoxImage, "pBoxImage");
            this.pBoxImage.Name = "pBoxImage";
            this.ImagesHelpProvider.SetShowHelp(this.pBoxImage, ((bool)(resources.GetObject("pBoxImage.ShowHelp"))));
            this.pBoxImage.TabStop = false;
            // 
            // ImagesBindingSource
            // 
            this.ImagesBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.Images);
            // 
            // ImageCaptureDate
            // 
            resources.ApplyResources(this.ImageCaptureDate, "ImageCaptureDate");
            this.ImageCaptureDate.Name = "ImageCaptureDate";
            this.ImageCaptureDate.ReadOnly = true;
            this.ImagesHelpProvider.SetShowHelp(this.ImageCaptureDate, ((bool)(resources.GetObject("ImageCaptureDate.ShowHelp"))));
            // 
            // labImageCaptureDate
            // 
            resources.ApplyResources(this.labImageCaptureDate, "labImageCaptureDate");
            this.labImageCaptureDate.Name = "labImageCaptureDate";
            this.ImagesHelpProvider.SetShowHelp(this.labImageCaptureDate, ((bool)(resources.GetObject("labImageCaptureDate.ShowHelp"))));
            // 
            // labelStaticViewOwner
            // 
            resources.ApplyResources(this.labelStaticViewOwner, "labelStaticViewOwner");
            this.labelStaticViewOwner.Name = "labelStaticViewOwner";
            this.ImagesHelpProvider.SetShowHelp(this.labelStaticViewOwner, ((bool)(resources.GetObject("labelStaticViewOwner.ShowHelp"))));
            // 
            // ImageTypeText
            // 
            this.ImageTypeText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ImagesBindingSource, "ImageType", true));
            resources.ApplyResources(this.ImageTypeText, "ImageTypeText");
            this.ImageTypeText.Name = "ImageTypeText";
            this.ImageTypeText.ReadOnly = true;
            this.ImagesHelpProvider.SetShowHelp(this.ImageTypeText, ((bool)(resources.GetObject("ImageTypeText.ShowHelp"))));
            // 
            // btnImportImage
            // 
            resources.ApplyResources(this.btnImportImage, "btnImportImage");
            this.btnImportImage.Name = "btnImportImage";
            this.btnImportImage.UseVisualStyleBackColor = true;
            this.btnImportImage.Click += new System.EventHandler(this.btnImportImage_Click);
            // 
            // OwnerNameText
            // 
            resources.ApplyResources(this.OwnerNameText, "OwnerNameText");
            this.OwnerNameText.Name = "OwnerNameText";
            this.OwnerNameText.ReadOnly = true;
            // 
            // labelNameOfPerson
            // 
            resources.ApplyResources(this.labelNameOfPerson, "labelNameOfPerson");
            this.labelNameOfPerson.Name = "labelNameOfPerson";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pBoxImage);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labImageSize
            // 
            resources.ApplyResources(this.labImageSize, "labImageSize");
            this.labImageSize.Name = "labImageSize";
            this.ImagesHelpProvider.SetShowHelp(this.labImageSize, ((bool)(resources.GetObject("labImageSize.ShowHelp"))));
            // 
            // ImageSize
            // 
            resources.ApplyResources(this.ImageSize, "ImageSize");
            this.ImageSize.Name = "ImageSize";
            this.ImageSize.ReadOnly = true;
            this.ImagesHelpProvider.SetShowHelp(this.ImageSize, ((bool)(resources.GetObject("ImageSize.ShowHelp"))));
            // 
            // ImagesEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labImageSize);
            this.Controls.Add(this.ImageSize);
            this.Controls.Add(this.ImageTypeText);
            this.Controls.Add(this.labelStaticViewOwner);
            this.Controls.Add(this.labImageCaptureDate);
            this.Controls.Add(this.ImageCaptureDate);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelNameOfPerson);
            this.Controls.Add(this.OwnerNameText);
            this.Controls.Add(this.btnImportImage);
            this.Name = "ImagesEditControl";
            this.ImagesHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ImagesEditControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ImagesErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
