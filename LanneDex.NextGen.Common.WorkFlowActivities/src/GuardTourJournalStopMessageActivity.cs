using System.Activities;
using System.ComponentModel;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Common.WorkFlowActivities
{
    //DO NOT CHANGE THE CrossFireActivity NAME - THIS MUST BE UNIQUE AND MATCH ACROSS ALL ACTIVITIES!!!!!
    [CrossFireActivity("CCURE")]
    public sealed class GuardTourJournalStopMessageActivity : CodeActivity, INotifyPropertyChanged
    {
        #region Input Parameters

        /// <summary>
        /// All four arguments are marked RequiredArgument, so Workflow Foundation reports a
        /// validation error if any is left unbound where the activity is used.
        /// </summary>
        private InArgument<GuardTour> _guardTour = new InArgument<GuardTour> ();

        /// <summary>
        /// The GuardTour that was performed.
	    /// </summary>
        [RequiredArgument]
        public InArgument<GuardTour> GuardTour 
        {
            get
            {
                return _guardTour;
            }
            set
            {
                _guardTour = value;
                // The string must equal the property name exactly, because designer notifications
                // are matched case-sensitively; keep it in step if the property is renamed.
                NotifyChanged("GuardTour");
            }
        }

        private InArgument<Personnel> _guard = new InArgument<Personnel>();
        /// <summary>
        /// The Guard (Personnel) performed the Guard Tour.
        /// </summary>
        [RequiredArgument]
        // ReSharper disable once InconsistentNaming
        public InArgument<Personnel> Guard
        {
            get
            {
                return _guard;
            }
            set
            {
                _guard = value;
                NotifyChanged("Guard");
            }
        }

        private InArgument<GuardTourStopStatus> _tourStopStatus = new InArgument<GuardTourStopStatus>();
        /// <summary>
        /// The StopStatus of the GuardTourStop
        /// </summary>
        [RequiredArgument]
        public InArgument<GuardTourStopStatus> TourStopStatus
        {
            get
            {
                return _tourStopStatus;
            }
            set
            {
                _tourStopStatus = value;
                NotifyChanged("TourStopStatus");
            }
        }

        private InArgument<GuardTourStop> _tourStop = new InArgument<GuardTourStop>();
        /// <summary>
        /// The Guard Tour Stop
        /// </summary>
        [RequiredArgument]
        public InArgument<GuardTourStop> GuardTourStop
        {
            get
            {
                return _tourStop;
            }
            set
            {
                _tourStop = value;
                NotifyChanged("GuardTourStop");
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        ///     Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Implentation of NotifyPropertyChanged, notifies the designer that the property has changed.
        /// </summary>
        /// <param name="property">The property that changed, this is case sensitive.</param>
        internal void NotifyChanged(string property)
        {
            // The event is raised only when a handler is attached, so the activity works with no
            // designer subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion

        #region Overide Methods

        /// <summary>
        /// Writes one journal entry for the stop. The utility takes tour, guard, stop, then status,
        /// which differs from the order the arguments are declared in, so match them by name, not
        /// position.
        /// </summary>
        protected override void Execute(CodeActivityContext context)
        {
            var tour = GuardTour.Get(context);
            var guard = Guard.Get(context);
            var stopStatus = TourStopStatus.Get(context);

            GuardTourJournalUtilities.JournalGuardTourStop(tour, Guard.Get(context), GuardTourStop.Get(context), TourStopStatus.Get(context));
        }

        #endregion
    }
}
