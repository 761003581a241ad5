/*
 * Two read-only event-data classes: one passes a SmartIconWPF instance to handlers, the other a
 * GrabHandleResults value. Each constructor stores its single argument with no null check, and no
 * member changes it afterwards, so every handler of one raise sees the same stored value.
 */
using System;
using System.Resources;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    [CLSCompliant(false)]
    public class SmartIconWPFStateEventArgs : EventArgs
    {
        private SmartIconWPF _smarticon;
        public SmartIconWPFStateEventArgs(SmartIconWPF sm)
        {
            _smarticon = sm;
        }

        public SmartIconWPF TheSmartIcon
        {
            get { return _smarticon; }
        }
    }

    [CLSCompliant(false)]
    public class SmartIconWPFSavingEventArgs : EventArgs
    {
        private GrabHandleResults _contextselection;
        public SmartIconWPFSavingEventArgs(GrabHandleResults ghresults)
        {
            _contextselection = ghresults;
        }

        public GrabHandleResults IconResult
        {
            get { return _contextselection; }
        }
    }
}
