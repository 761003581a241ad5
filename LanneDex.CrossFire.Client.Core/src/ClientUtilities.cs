namespace LanneDex.CrossFire.Client.Core
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Resources;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;

    using Drawing = System.Drawing;

    public class ClientUtilities
    {
        /// <summary>
        /// Lets the handle from Bitmap.GetHbitmap be released once WPF has copied its pixels; GDI
        /// bitmap handles are not freed by the garbage collector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);


        /// <summary>
        /// Verifies that all tabs in the form are not changed.
        /// </summary>
        /// <param name="container">Container</param>
        /// <returns>True if any control on the form is changed, otherwise false</returns>
        public static bool IsFormChanged(Control container)
        {
            // Depth-first walk over the whole control tree; returns at the first changed control,
            // so controls later in the tree are not examined.
            foreach (Control control in container.Controls)
            {
                ICrossfireUserControl crossfireControl = control as ICrossfireUserControl;
                if (crossfireControl != null && crossfireControl.IsChanged)
                {
                    return true;
                }

                // Controls that are themselves Crossfire controls are still descended into, so
                // nested editors inside an editor count too.
                if (control.Controls.Count > 0)
                {
                    if (IsFormChanged(control))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Initialize all components in every tab
        /// </summary>
        /// <param name="container">Container of the controls</param>
        /// <param name="helpProvider">Attached help provider</param>
        /// <param name="helpNameSpace">Help name space</param>
        /// <param name="helpKeyWord">Help keyword</param>
        /// <param name="dataObject">Data object</param>
        /// <param name="componentErrorProvider">Component error provider</param>
        /// <param name="componentToolTip">Tooltip</param>
        public static void InitializeControls(Control container, HelpProvider helpProvider, string helpNameSpace,
                                              string helpKeyWord, IDataServiceObject dataObject,
                                              ErrorProvider componentErrorProvider,
                                              ToolTip componentToolTip)
        {
            // Assigns help settings, the shared data object and the form's providers to every
            // Crossfire control at any depth, then calls Initialized on it.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Control control = container.Controls[i];
                if (helpProvider != null)
                {
                    // The namespace is set on the shared provider once per control visited; the
                    // last assignment wins, and all calls pass the same value.
                    helpProvider.HelpNamespace = helpNameSpace;
                    helpProvider.SetHelpKeyword(control, helpKeyWord);
                    helpProvider.SetHelpNavigator(control, HelpNavigator.Topic);
                    helpProvider.SetShowHelp(control, true);
                }

                ICrossfireUserControl crossfireControl = control as ICrossfireUserControl;
                if (crossfireControl != null)
                {
                    crossfireControl.DataObject = dataObject;
                    crossfireControl.FormErrorProvider = componentErrorProvider;
                    crossfireControl.FormHelpProvider = helpProvider;
                    crossfireControl.FormToolTip = componentToolTip;
                    // Initialized runs only after all four properties are set, so the control can
                    // rely on them inside that call.
                    crossfireControl.Initialized();
                }

                if (control.Controls.Count > 0)
                {
                    // Children are initialized after their parent, so a parent's Initialized runs
                    // before any nested control's.
                    InitializeControls(control, helpProvider, helpNameSpace, helpKeyWord,
                                       dataObject, componentErrorProvider, componentToolTip);
                }
            }
        }

        /// <summary>
        /// Save all components in every tab
        /// </summary>
        /// <param name="container">Container of the controls</param>
        public static void SaveControls(Control container)
        {
            // Calls Saving on every Crossfire control, parent before children, in the same order
            // InitializeControls uses.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Control control = container.Controls[i];
                ICrossfireUserControl crossfireControl = control as ICrossfireUserControl;
                if (crossfireControl != null)
                {
                    crossfireControl.Saving();
                }

                if (control.Controls.Count > 0)
                {
                    SaveControls(control);
                }
            }
        }

        /// <summary>
        /// Cancel is called on all components in every tab
        /// </summary>
        /// <param name="container">Container of the controls</param>
        public static void CancelControls(Control container)
        {
            // Calls Cancel on every Crossfire control, parent before children.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Control control = container.Controls[i];
                ICrossfireUserControl crossfireControl = control as ICrossfireUserControl;
                if (crossfireControl != null)
                {
                    crossfireControl.Cancel();
                }

                if (control.Controls.Count > 0)
                {
                    CancelControls(control);
                }
            }
        }

        /// <summary>
        /// Builds a red, centered label that fills its host, used in place of a viewer when no
        /// viewer can be shown.
        /// </summary>
        public static Control CreateMessageControl(string message)
        {
            return new Label
            { Dock = DockStyle.Fill,
                ForeColor = Drawing.Color.Red,
                BorderStyle = BorderStyle.None,
                TextAlign = ContentAlignment.MiddleCenter,
                Cursor = null, Text = message
            };
        }

        /// <summary>
        /// The live viewer of the data object (as the given type when one is given), its query not
        /// suppressed.
        /// </summary>
        public static Control CreateViewerControl(IDataServiceObject dataObject, Type objectType)
        {
            return CreateViewerControl(dataObject, objectType, false, false);
        }

        /// <summary>
        /// The live viewer of the data object, the privilege checked by the given function, its query
        /// not suppressed.
        /// </summary>
        public static Control CreateViewerControl(Func<string, ObjectKey, bool> CanDoFunc, IDataServiceObject dataObject)
        {
            return CreateViewerControl(CanDoFunc, dataObject, null, false, false);
        }

        /// <summary>
        /// Checks the current operator's privilege for the component's view executor before the
        /// viewer is built.
        /// </summary>
        public static Control CreateViewerControl(IDataServiceObject dataObject, Type objectType,
                                                  bool useStaticControl, bool suppressQuery)
        {
            return CreateViewerControl(
                (componentFullName, objectKey) =>
                ClientComponentsManager.TheCurrentOperator.CanDo(
                    componentFullName,
                    "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor",
                    objectKey), dataObject, objectType,
                useStaticControl, suppressQuery);
        }

        public static Control CreateViewerControl(Func<string, ObjectKey, bool> CanDoFunc,
                                                  IDataServiceObject dataObject, Type objectType,
                                                  bool useStaticControl, bool suppressQuery)
        {
            // With suppressQuery the ignore-query context stays active while the component is
            // built; otherwise using(null) does nothing.
            using (suppressQuery ? new ContextActivator<IIgnoreQueryParametersContext>(new IgnoreQueryParametersContext()) : null)
            {
                Control control = null;

                // An explicit objectType takes precedence over the data object's runtime type.
                if ((dataObject != null) && (objectType == null))
                {
                    objectType = dataObject.GetType();
                }

                // With neither a data object nor a type, the result is null rather than a message
                // control.
                if (objectType != null)
                {
                    IClientComponent clientComponent = ClientComponentsManager.GetComponent(objectType);
                    if (clientComponent == null)
                    {
                        control = CreateMessageControl(
                            string.Format(Properties.Resources.ClientComponentNotFound, objectType));
                    }
                    else if (!CanDoFunc(clientComponent.GetType().ToString(),
                                        dataObject != null ? dataObject.ObjectKey : default(ObjectKey)))
                    {
                        // The privilege check is given the component's full type name and the data
                        // object's key.
                        control = CreateMessageControl(Properties.Resources.NoPrivilege);
                    }
                    else
                    {
                        if (dataObject != null)
                        {
                            // The data object is added to the component's list before the UI is
                            // fetched, so the view can show it.
                            clientComponent.DataObjects.Add(dataObject);
                        }

                        if (useStaticControl)
                        {
                            control = clientComponent.StaticViewUserInterface;
                        }
                        else
                        {
                            control = clientComponent.ViewUserInterface;
                        }
                    }
                }
                return control;
            }
        }

        /// <summary>
        /// Resize an image to fit the specified dimensions.
        /// When you have an image to resize, use the AnchorStyles to specify where you want the image to be positioned. AnchorStyles are Top, Left, Bottom and Right.
        /// </summary>
        /// <param name="imgPhoto">The image to resize.</param>
        /// <param name="Width">The width of the resized image.</param>
        /// <param name="Height">The height of the resized image.</param>
        /// <param name="anchor">Anchor styles Top, bottom etc...</param>
        /// <exception cref="ArgumentException">When width or height are empty</exception>
        /// <returns>a fixed size image</returns>
        public static Image FixedSize(Image imgPhoto, int Width, int Height, AnchorStyles anchor)
        {
            // Scales the image to fill Width x Height while keeping its aspect ratio, cropping the
            // overflowing side. The anchor picks which part stays: Top or Bottom for overflow in
            // height, Left or Right for overflow in width, center for anything else.
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;
            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = (Width / (float)sourceWidth);
            nPercentH = (Height / (float)sourceHeight);
            // The larger scale factor is used so both sides cover the target. Example: 200x100
            // into 100x100 gives W 0.5, H 1.0, so 1.0 is used; the drawn width is 200 and destX =
            // (100-200)/2 = -50, which crops 50 pixels from each side.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentW;
                switch (anchor)
                {
                    case AnchorStyles.Top:
                        destY = 0;
                        break;
                    case AnchorStyles.Bottom:
                        // The offset is zero or negative, so the image is shifted up and its
                        // bottom edge lines up with the target's.
                        destY = (int)(Height - (sourceHeight * nPercent));
                        break;
                    default:
                        destY = (int)((Height - (sourceHeight * nPercent)) / 2);
                        break;
                }
            }
            else
            {
                nPercent = nPercentH;
                switch (anchor)
                {
                    case AnchorStyles.Left:
                        destX = 0;
                        break;
                    case AnchorStyles.Right:
                        destX = (int)(Width - (sourceWidth * nPercent));
                        break;
                    default:
                        destX = (int)((Width - (sourceWidth * nPercent)) / 2);
                        break;
                }
            }

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // The 24-bit format has no alpha channel, so transparent areas of the source come out
            // black.
            Bitmap bmPhoto = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);

            using (Graphics grPhoto = Graphics.FromImage(bmPhoto))
            {
                grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // The destination rectangle can start at a negative offset and go past the bitmap;
                // those parts are clipped.
                grPhoto.DrawImage(imgPhoto,
                                  new Rectangle(destX, destY, destWidth, destHeight),
                                  new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                                  GraphicsUnit.Pixel);
            }

            return bmPhoto;
        }


        /// <summary>
        /// Utility method to convert Drawing.Images to WPF using a temporary memory stream
        /// </summary>
        /// <param name="image">The image to convert</param>
        /// <returns>The WPF image source, or null if no image was given</returns>
        public static ImageSource ToWpfImageSource(Drawing.Image image)
        {
            if (image == null) return null;

            // Save to a memory stream...
            var ms = new MemoryStream();
            // The image is written out as BMP, so any alpha is lost in the conversion.
            image.Save(ms, Drawing.Imaging.ImageFormat.Bmp);
            ms.Seek(0, SeekOrigin.Begin);

            // Read from a memory stream...
            var bi = new BitmapImage();
            bi.BeginInit();
            bi.StreamSource = ms;
            // The stream is not disposed here; with the default cache option BitmapImage may read
            // the stream after EndInit, so closing it early could break decoding.
            bi.EndInit();

            ms = null;

            return bi;
        }


        /// <summary>
        /// Utility method to convert Icons to WPF using a temporary bitmap handle
        /// </summary>
        /// <param name="icon">The icon to convert</param>
        /// <returns>The WPF image source, or null if no icon was given</returns>
        public static ImageSource ToWpfImageSource(Drawing.Icon icon)
        {
            if (icon == null) return null;

            var bitmap = icon.ToBitmap();
            // GetHbitmap creates a new GDI handle, which must be freed with DeleteObject once the
            // source is made.
            var bitmapPtr = bitmap.GetHbitmap();

            BitmapSource resultBitmapSource = System.Windows.Interop
                                                      .Imaging.CreateBitmapSourceFromHBitmap(bitmapPtr,
                                                                                            IntPtr.Zero,
                                                                                            System.Windows.Int32Rect.Empty,
                                                                                            BitmapSizeOptions.FromEmptyOptions());

            // Clean up...
            bitmap.Dispose();
            // CreateBitmapSourceFromHBitmap copies the pixels, so the handle can be freed while
            // the returned source stays valid.
            DeleteObject(bitmapPtr);

            return resultBitmapSource;
        }


        /// <summary>
        /// Tests the per-user configuration file and, if it is corrupt, warns the user and renames it.
        /// </summary>
        /// <returns>Returns TRUE if a corrupt user config file was detected (and renamed)</returns>
        public static bool TestAndRenameCorruptUserConfigFile()
        {
            try
            {
                // Open the config....
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);

                return false;  // No error thrown, so it can't be corrupt...
            }
            catch (ConfigurationErrorsException e)
            {
                string filename = e.Filename;

                MessageBox.Show(
                                string.Format(Properties.Resources.CorruptedUserConfigFile,
                                              Path.GetDirectoryName(filename)),
                                Properties.Resources.CorruptedUserConfigTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // The "u" format starts with yyyy-MM-dd, so the first 10 characters give the date,
                // which is used in the new file name.
                string today = System.DateTime.Now.ToString("u");
                today = today.Substring(0, 10);
                string newfile = filename + "_" + today + ".corrupt";

                // Any file renamed earlier the same day is removed first, because File.Move throws
                // if the target exists.
                File.Delete(newfile);
                File.Move(filename, newfile);

                return true;  // Something went wrong, but the file was renamed...
            }
        }
    }
}
