// The fields that ImagesEditControl's code keeps and the controls its InitializeComponent creates, declared as the
// designer declares them (their declarations were not shipped).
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

namespace LanneDex.NextGen.Client.ClientComponents.ImagesComponent
{
    partial class ImagesEditControl
    {
        /// <summary>
        /// Being static, this one TraceSwitch is shared by every ImagesEditControl. Its Level
        /// decides which trace messages are written.
        /// </summary>
        private static TraceSwitch _traceSwitch;
        /// <summary>
        /// The BindingSource ties the bound controls to its DataSource. The ErrorProvider,
        /// HelpProvider and ToolTip hold the error marks, help links and hover texts.
        /// </summary>
        private System.Windows.Forms.BindingSource ImagesBindingSource;
        private System.Windows.Forms.ErrorProvider ImagesErrorProvider;
        private System.Windows.Forms.HelpProvider ImagesHelpProvider;
        private System.Windows.Forms.ToolTip ImagesToolTip;
        private System.Windows.Forms.Button btnImportImage;
        private System.Windows.Forms.TextBox OwnerNameText;
        /// <summary>
        /// The capture date, size and type boxes are the control library's TextBox, while
        /// OwnerNameText is a plain Windows Forms TextBox.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox ImageCaptureDate;
        private System.Windows.Forms.Label labelNameOfPerson;
        private System.Windows.Forms.Label labelStaticViewOwner;
        /// <summary>
        /// A PictureBox shows whatever Image is assigned to it and shows nothing while that is
        /// null.
        /// </summary>
        private System.Windows.Forms.PictureBox pBoxImage;
        /// <summary>
        /// The Container disposes each component added to it when it is disposed itself. It stays
        /// null until assigned.
        /// </summary>
        private System.ComponentModel.Container components;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox ImageSize;
        private System.Windows.Forms.Label labImageCaptureDate;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox ImageTypeText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labImageSize;
        /// <summary>
        /// Both data fields are null until assigned. One is held as a general IDataServiceObject
        /// and the other as IImages.
        /// </summary>
        private IDataServiceObject _dataObject;
        private IImages _ourImageObject;
        /// <summary>
        /// CaptureUtility.Capture(name) returns a capture form, and HandleCaptureForm_FormClosed
        /// yields the captured bitmap when that form closes, as the person editor's CaptureImage
        /// uses them.
        /// </summary>
        private CCUREIDCapture.CaptureUtility _ccureIdNextGen;
    }
}
