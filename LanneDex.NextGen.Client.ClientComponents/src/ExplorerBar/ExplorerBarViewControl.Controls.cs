/*
 * Declares the fields of ExplorerBarViewControl that its designer code fills: a component
 * container, the binding, error, help and tooltip providers, a tool strip with a label and a
 * server drop-down, and an Infragistics explorer bar.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TORLEVO.Enterprise.Common.Services;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponents.ApplicationServer;
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using Resources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;

namespace LanneDex.NextGen.Client.ClientComponents.ExplorerBar
{
    // the controls that ExplorerBarViewControl's InitializeComponent creates, declared as the designer declares them
    public partial class ExplorerBarViewControl
    {
        /// <summary>
        /// This starts as null. By the WinForms designer pattern, it holds the components that are
        /// disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource explorerBarBindingSource;
        private System.Windows.Forms.ErrorProvider explorerBarErrorProvider;
        private System.Windows.Forms.HelpProvider explorerBarHelpProvider;
        private System.Windows.Forms.ToolTip explorerBarToolTip;
        private System.Windows.Forms.ToolStripLabel labelServerList;
        /// <summary>
        /// Declared by its bare type name, so the type resolves through the file's using directives
        /// rather than from System.Windows.Forms.
        /// </summary>
        private ServerDropdownList toolServerList;
        private System.Windows.Forms.ToolStrip toolStrip;
        /// <summary>
        /// Written with its full Infragistics name, although the file also imports that namespace.
        /// </summary>
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar;
    }
}
