//------------------------------------------------------------------------------
// The generated resource class that this part's files read (Properties.Resources), with the names they use.
//------------------------------------------------------------------------------

namespace LanneDex.CrossFire.Client.NavigationFramework.Properties {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("LanneDex.CrossFire.Client.NavigationFramework.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AllObjects {
            get { return ResourceManager.GetString("AllObjects", resourceCulture); }
        }

        internal static string ContextMenuAutoHide {
            get { return ResourceManager.GetString("ContextMenuAutoHide", resourceCulture); }
        }

        internal static string ContextMenuFloating {
            get { return ResourceManager.GetString("ContextMenuFloating", resourceCulture); }
        }

        internal static string ContextMenuHide {
            get { return ResourceManager.GetString("ContextMenuHide", resourceCulture); }
        }

        internal static string CreateNewQuery {
            get { return ResourceManager.GetString("CreateNewQuery", resourceCulture); }
        }

        internal static string Error {
            get { return ResourceManager.GetString("Error", resourceCulture); }
        }

        internal static string HardwareRoot {
            get { return ResourceManager.GetString("HardwareRoot", resourceCulture); }
        }

        internal static string InvalidActiveType {
            get { return ResourceManager.GetString("InvalidActiveType", resourceCulture); }
        }

        internal static string MultiVersion_IncompatibleObjectMsg {
            get { return ResourceManager.GetString("MultiVersion_IncompatibleObjectMsg", resourceCulture); }
        }

        internal static string NameAndPartitionName {
            get { return ResourceManager.GetString("NameAndPartitionName", resourceCulture); }
        }

        internal static string NavigationPaneOptionsDialog_CancelButton {
            get { return ResourceManager.GetString("NavigationPaneOptionsDialog_CancelButton", resourceCulture); }
        }

        internal static string NavigationPaneOptionsDialog_Caption {
            get { return ResourceManager.GetString("NavigationPaneOptionsDialog_Caption", resourceCulture); }
        }

        internal static string NavigationPaneOptionsDialog_Label {
            get { return ResourceManager.GetString("NavigationPaneOptionsDialog_Label", resourceCulture); }
        }

        internal static string NavigationPaneOptionsDialog_MoveDownButton {
            get { return ResourceManager.GetString("NavigationPaneOptionsDialog_MoveDownButton", resourceCulture); }
        }

        internal static string NavigationPaneOptionsDialog_MoveUpButton {
            get { return ResourceManager.GetString("NavigationPaneOptionsDialog_MoveUpButton", resourceCulture); }
        }

        internal static string NavigationPaneOptionsDialog_OKButton {
            get { return ResourceManager.GetString("NavigationPaneOptionsDialog_OKButton", resourceCulture); }
        }

        internal static string NavigationQuickCustomizeButton_Tooltip {
            get { return ResourceManager.GetString("NavigationQuickCustomizeButton_Tooltip", resourceCulture); }
        }

        internal static string NavigationQuickCustomizeMenu_AddOrRemoveButtons {
            get { return ResourceManager.GetString("NavigationQuickCustomizeMenu_AddOrRemoveButtons", resourceCulture); }
        }

        internal static string NavigationQuickCustomizeMenu_NavigationPaneOptions {
            get { return ResourceManager.GetString("NavigationQuickCustomizeMenu_NavigationPaneOptions", resourceCulture); }
        }

        internal static string NavigationQuickCustomizeMenu_ShowFewerButtons {
            get { return ResourceManager.GetString("NavigationQuickCustomizeMenu_ShowFewerButtons", resourceCulture); }
        }

        internal static string NavigationQuickCustomizeMenu_ShowMoreButtons {
            get { return ResourceManager.GetString("NavigationQuickCustomizeMenu_ShowMoreButtons", resourceCulture); }
        }

        internal static string Orphan {
            get { return ResourceManager.GetString("Orphan", resourceCulture); }
        }

        internal static string PaneButtonToolTipClose {
            get { return ResourceManager.GetString("PaneButtonToolTipClose", resourceCulture); }
        }

        internal static string PaneButtonToolTipPin {
            get { return ResourceManager.GetString("PaneButtonToolTipPin", resourceCulture); }
        }

        internal static string PaneButtonToolTipUnpin {
            get { return ResourceManager.GetString("PaneButtonToolTipUnpin", resourceCulture); }
        }

        internal static string TabManagerScrollNext {
            get { return ResourceManager.GetString("TabManagerScrollNext", resourceCulture); }
        }

        internal static string TabManagerScrollPrevious {
            get { return ResourceManager.GetString("TabManagerScrollPrevious", resourceCulture); }
        }

        internal static string TabManagerTabListButton {
            get { return ResourceManager.GetString("TabManagerTabListButton", resourceCulture); }
        }

        internal static string Template {
            get { return ResourceManager.GetString("Template", resourceCulture); }
        }

        internal static string UnifiedJournalVolumeManager {
            get { return ResourceManager.GetString("UnifiedJournalVolumeManager", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Go {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Go", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Lormeza_logo_2945 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Lormeza_logo_2945", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap QueryInstant {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("QueryInstant", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap QueryNew {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("QueryNew", resourceCulture))); }
        }

        internal static System.Drawing.Icon LogMessageBackupIcon {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("LogMessageBackupIcon", resourceCulture))); }
        }

        internal static string ConfigurePaneName {
            get { return ResourceManager.GetString("ConfigurePaneName", resourceCulture); }
        }

        internal static System.Drawing.Icon Configure {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("Configure", resourceCulture))); }
        }
    }
}
