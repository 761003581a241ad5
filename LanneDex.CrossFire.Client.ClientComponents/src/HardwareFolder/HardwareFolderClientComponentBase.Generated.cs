/*
 * Client component for a hardware folder that starts from the platform component's executors and
 * menu and then trims them. RegisterExecutors removes four inherited executors after the base
 * registers them. BuildMenu removes the view item while no folder type is set. InitializeView
 * supplies the parent key and folder type, so calling it before the menu is built decides whether
 * the view item stays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Tools.ResEditor;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ReportServiceLayer;


namespace LanneDex.CrossFire.Client.ClientComponents.HardwareFolder
{
    public class HardwareFolderClientComponentBase : PlatformClientComponent
    {
        private ObjectKey _parentObjectKey = null;
        private Type _folderType = null;


        public HardwareFolderClientComponentBase()
        {


        }


        public override Icon DisplayIcon
        {
            get { return Resources.folder; }
        }

        public override void RegisterExecutors()
        {
            // Base registration must run first so the removals below find the entries to remove.
            base.RegisterExecutors();

            // Remove executors that appear in parent, but should not be here
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
        }


        #region Methods

        protected override void BuildMenu(ToolStrip menu)
        {
            base.BuildMenu(menu);

            if(_folderType == null)//parent folder hasn't any view
            {
                // Walks backward so RemoveAt never shifts an index not yet visited; with 5 items,
                // i runs 5 down to 1, checking indices 4 to 0. Only the last matching item is
                // removed, then the loop stops.
                for (int i = menu.Items.Count; i > 0; i--)
                {
                    ToolStripItem item = menu.Items[i-1];
                    if(item.Name == "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor")
                    {
                        menu.Items.RemoveAt(i - 1);
                        break;
                    }
                }
            }
        }

        public void InitializeView(ObjectKey parentObjectKey, Type folderType)
        {
            _parentObjectKey = parentObjectKey;
            // Passing a null folder type here makes BuildMenu drop the view item.
            _folderType = folderType;
        }

        #endregion


        #region Properties

        [ClientComponentEditUI]
        protected Control ClientComponentEditUI
        {
            // Each read builds a new edit control instead of reusing one.
            get => new HardwareFolderEditControl();
        }

        #endregion

    }
}
