using System;
using System.Activities;
using LanneDex.CrossFire.Common.Core;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Workflow;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace LanneDex.CrossFire.Common.WorkflowActivities
{
    /// <summary>
    /// A property name that notifications can be filtered on.
    /// </summary>
    public class FilterProperty : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Unselected by default; only selected names are sent as filters when the listener
        /// registers.
        /// </summary>
        bool _selected = false;
        /// <summary>
        /// Gets or sets a value indicating if the property is selected
        /// </summary>
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                // The owning MonitorType listens for this notice to refresh its FilterPresentation
                // text.
                NotifyChanged("Selected");
            }
        }
        /// <summary>
        /// Gets or sets the name of the property to filter on
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// Inits a new instance of the FilterProperty class
        /// </summary>
        public FilterProperty()
        {
        }

        /// <summary>
        /// Inits a new instance of the FilterProperty class.
        /// </summary>
        /// <param name="propertyName">The name of the property to filter on</param>
        /// <param name="selected">true if the property name should be included in receiving on event notifications</param>
        public FilterProperty(string propertyName, bool selected)
        {
            this.PropertyName = propertyName;
            this.Selected = selected;

        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event fired when a property changes
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies listeners when a property changes
        /// </summary>
        /// <param name="property">string representing the property name</param>
        internal void NotifyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        #endregion

    } 
    /// <summary>
    /// Pairs one record type name with the property names chosen as filters for its notices.
    /// Changing the type rebuilds the filter list, so earlier selections are lost.
    /// </summary>
    public class MonitorType : System.ComponentModel.INotifyPropertyChanged
    {

        string _listenType = string.Empty;

        /// <summary>
        /// Inits a new instance of the MonitorType class
        /// </summary>
        public MonitorType()
        {
            FilterProperties = new ObservableCollection<FilterProperty>();
        }

        /// <summary>
        /// Gets or sets a value indicating the type for which to listen to notifications.  Must be
        /// one of the types exposed by <see cref="LanneDex.CrossFire.Common.Workflow.WorkflowUtility.CrossFirePublicClassNames"/>, which
        /// is available as <see cref="CrossFireTypes "/> in this class
        /// </summary>
        public string ListenType
        {
            get { return _listenType; }
            set { _listenType = value;
            NotifyChanged("ListenType");
            // Rebuilding discards all previous selections; every property of the new type starts
            // unselected.
            CreateProperties();
            }
        }

        /// <summary>
        /// Gets an array of strings of consisting of the exposed CrossFire types available for use in any part of CrossFire
        /// </summary>
        public static string[] CrossFireTypes
        {
            get
            {
                return WorkflowUtility.CrossFirePublicClassNames;
            }
        }

        /// <summary>
        /// Creates the properties that can be filtered on based upon the selected object type
        /// </summary>
        private void CreateProperties()
        {
            // foreach below needs this array to be non-null for whatever ListenType holds.
            string[] properties = WorkflowUtility.GetPropertyNamesForType(ListenType);
            FilterProperties.Clear();

            foreach (string propertyName in properties)
            {
                FilterProperty filterProperty = new FilterProperty(propertyName, false);
                // Any change to a filter entry, such as toggling Selected, re-raises
                // FilterPresentation so the summary text stays current.
                filterProperty.PropertyChanged += (o, e) => 
                {
                    NotifyChanged("FilterPresentation");
                };
                FilterProperties.Add(filterProperty);
            }
        }

        /// <summary>
        /// gets the collection of properties that can be filtered on
        /// </summary>
        public ObservableCollection<FilterProperty> FilterProperties { get; set; }

        /// <summary>
        /// gets the property names that are selected
        /// </summary>
        public string[] SelectedProperties
        {
            get
            {
                // Order follows FilterProperties; an empty array is returned when nothing is
                // selected.
                return FilterProperties.Where(p => p.Selected).Select(p => p.PropertyName).ToArray();
            }
        }

        /// <summary>
        /// gets a string representation of the selected properties
        /// </summary>
        public string FilterPresentation
        {
            get
            {
                // Returning early when nothing is selected also keeps the trailing-comma removal
                // below from running on an empty builder.
                if (FilterProperties.Count == 0 ||
                    !FilterProperties.Any(p => p.Selected))
                    return "(none)";

                StringBuilder result = new StringBuilder();

                foreach (FilterProperty filterProperty in FilterProperties.Where(p => p.Selected))
                {
                    result.AppendFormat("{0},", filterProperty.PropertyName);
                }
                // Drops the trailing comma. For example, selecting Name and Status builds
                // "Name,Status," and returns "Name,Status".
                result.Remove(result.Length-1, 1);
                return result.ToString(); 
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event fired when a property changes
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies listeners when a property changes
        /// </summary>
        /// <param name="property">string representing the property name</param>
        internal void NotifyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        #endregion

    }

    /// <summary>
    /// Registers for change notices on the chosen types, then waits on a bookmark that can be
    /// resumed many times. Each notice sets Notification, runs Body and then ContinueListening. The
    /// activity keeps waiting until that condition returns false, a fault occurs or it is
    /// cancelled.
    /// </summary>
    [CrossFireActivity("CrossFire")]
    public sealed class ListenForNotificationActivity<T> : NativeActivity, System.ComponentModel.INotifyPropertyChanged where T : EventArgs
    {
        ObservableCollection<MonitorType> _typesToMonitor=new ObservableCollection<MonitorType>();
        
        Activity _body = null;
        NotificationReturn _notificationReturn;
        Activity<bool> _continueListening=null;
        XFNotificationExtension _xfNotificationExtension;
        BookmarkCallback _notificationBookmarkCallback;
        CompletionCallback<Boolean> _onConditionComplete;
        CompletionCallback _onBodyComplete;
        FaultCallback _onFault;
        string _bookmarkName=string.Empty;

        /// <summary>
        /// Unregistering after the base call stops further notices being sent under this bookmark
        /// name.
        /// </summary>
        protected override void Cancel(NativeActivityContext context)
        {
            base.Cancel(context);
            UnregisterForNotification(context);
        }


        /// <summary>
        /// Gets or sets the expression that is checked following the notification and body for additional notifications being 
        /// needed.  If this expression is true, notifications continue to be processed.  If it is false, this activity completes.
        /// </summary>
        [RequiredArgument]
        public Activity<bool> ContinueListening
        {
            get { return _continueListening; }
            set { _continueListening = value; 
            NotifyChanged("ContinueListening");
            }
        }

        /// <summary>
        /// Looked up once and then kept for later calls. It is null when the host has no such
        /// extension, and callers then skip registering and unregistering.
        /// </summary>
        private XFNotificationExtension GetXFNotificationExtension(NativeActivityContext context)
        {
            if (_xfNotificationExtension == null)
            {
                _xfNotificationExtension = context.GetExtension<XFNotificationExtension>();
            }
            return _xfNotificationExtension;
        }

        /// <summary>
        /// Gets or sets the notification data
        /// </summary>
        public OutArgument<WorkflowTypeNotificationResults<T>> Notification { get; set; }

        /// <summary>
        /// Gets or sets the activity to execute when a notification is received
        /// </summary>
        [RequiredArgument]
        public Activity Body
        {
            get { return _body; }
            set { _body = value; 
            NotifyChanged("Body");
            }
        }

        /// <summary>
        /// Gets or sets what notifications to listen for: the typename and array of filter property names
        /// </summary>
        [RequiredArgument]
        public ObservableCollection<MonitorType> MonitorTypes
        {
            get { return _typesToMonitor; }
            set { _typesToMonitor = value; NotifyChanged("TypesToMonitor"); }
        }
        
        /// <summary>
        /// Gets or sets how this activity should be notified when an appropriate noticiation is available
        /// </summary>
        [RequiredArgument]
        public NotificationReturn NotificationReturn
        {
            get { return _notificationReturn; }
            set { _notificationReturn = value; }
        }


        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event fired when a property changes
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies listeners when a property changes
        /// </summary>
        /// <param name="property">Name of the property</param>
        internal void NotifyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        #endregion

        /// <summary>
        /// Must be true because Execute creates a bookmark; the runtime refuses bookmark creation
        /// from an activity that cannot induce idle.
        /// </summary>
        protected override bool CanInduceIdle
        {
            get 
            {
                return true;
            }
        }

        /// <summary>
        /// The bookmark name is derived from the activity instance id, as in Execute.
        /// </summary>
        private void UnregisterForNotification(NativeActivityContext context)
        {
            string bookmarkName = String.Format("Notify{0}", context.ActivityInstanceId);
            if (!String.IsNullOrEmpty(bookmarkName))
            {
                XFNotificationExtension xfNotificationExtension = GetXFNotificationExtension(context);
                if (xfNotificationExtension != null)
                {
                    xfNotificationExtension.UnregisterForNotification(bookmarkName);
                }
            }
        }

        private void RemoveBookmark(NativeActivityContext context)
        {
            string bookmarkName = String.Format("Notify{0}", context.ActivityInstanceId);
            if (!String.IsNullOrEmpty(bookmarkName))
            {
                context.RemoveBookmark(bookmarkName);
            }
        }

        protected override void Execute(NativeActivityContext context)
        {
            // Built from the activity instance id, so each running instance gets its own name; an
            // id of 7 gives Notify7. The same string is used both to register with the extension
            // and to name the bookmark.
            string bookmarkName = String.Format("Notify{0}", context.ActivityInstanceId);

            // Entries without a type are ignored. The two arrays below stay parallel:
            // filterProperties[i] holds the selected names for types[i].
            MonitorType[] typesToListen = MonitorTypes.Where(t => !string.IsNullOrEmpty(t.ListenType)).ToArray();

            string[] types = typesToListen.Select(t => t.ListenType).ToArray();
            string[][] filterProperties = typesToListen.Select(t => t.SelectedProperties).ToArray();

            XFNotificationExtension xfNotificationExtension = GetXFNotificationExtension(context);

            if (xfNotificationExtension != null)
            {
                xfNotificationExtension.RegisterForNotification<T>(bookmarkName, types, filterProperties, NotificationReturn);
            }

            if (_notificationBookmarkCallback == null)
            {
                _notificationBookmarkCallback = new BookmarkCallback(OnNotificationBookmarkCallback);
            }

            // MultipleResume keeps the bookmark after each resumption, so the activity stays
            // running and takes every notice until RemoveBookmark is called.
            context.CreateBookmark(bookmarkName, _notificationBookmarkCallback, BookmarkOptions.MultipleResume);

        }


        /// <summary>
        /// Runs on each resumption of the bookmark. A payload of any other type is stored as null
        /// in Notification rather than rejected. With no Body, the condition is evaluated at once.
        /// </summary>
        internal void OnNotificationBookmarkCallback(NativeActivityContext cbContext, Bookmark bookmark, object obj)
        {
            // Set the notification argument
            Notification.Set(cbContext, obj as WorkflowTypeNotificationResults<T>);

            if (Body != null)
            {
                if (_onBodyComplete == null)
                {
                    _onBodyComplete = new CompletionCallback(OnBodyCompleted);
                }
                if (_onFault == null)
                {
                    _onFault = new FaultCallback(OnFault);
                }

                // If Body faults, OnFault unregisters and removes the bookmark, so no further
                // notices are taken.
                cbContext.ScheduleActivity(this.Body, _onBodyComplete, _onFault);
            }
            else
            {
                ScheduleCondition(cbContext);
            }
        }

        /// <summary>
        /// Ends listening after a fault: it unregisters and removes the bookmark so no further
        /// notice resumes this instance.
        /// </summary>
        private void OnFault(NativeActivityContext context, Exception ex, ActivityInstance faultedInstance)
        {
            if (WorkflowUtility.TraceSwitch.TraceError)
            {
                Trace.WriteLine(String.Format("ListenForNotification Activity faulted: {0}", ex.ToString()));
            }

            UnregisterForNotification(context);
            RemoveBookmark(context);
        }


        // After executing body, schedule evaluation to continue listening
        private void OnBodyCompleted(NativeActivityContext context, ActivityInstance completedInstance)
        {
            ScheduleCondition(context);
        }

        // Schedule the condition to evalutate whether listening should continue
        private void ScheduleCondition(NativeActivityContext context)
        {
            if (_onConditionComplete == null)
            {
                _onConditionComplete = new CompletionCallback<bool>(OnConditionComplete);
            }
            if (_onFault == null)
            {
                _onFault = new FaultCallback(OnFault);
            }

            // ContinueListening is evaluated once per notice, after Body has completed.
            context.ScheduleActivity(ContinueListening, _onConditionComplete, _onFault);
        }

        private void OnConditionComplete(NativeActivityContext context, ActivityInstance completedInstance, bool continueListening)
        {
            // When the condition is true nothing is scheduled; the MultipleResume bookmark stays
            // open and the activity waits for the next notice. When it is false, removing the
            // bookmark lets the activity complete.
            if (!continueListening)
            {
                UnregisterForNotification(context);
                RemoveBookmark(context);
            }
        }
    }

}
