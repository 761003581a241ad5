/*
 * Writes guard tour events to the journal. The public helpers look the tour up again through the
 * client-server connection, pick a numbered message format and call JournalGuardTour.
 * JournalGuardTour fills a Journaling3 entry with tour, guard and format-specific items and sends
 * it to the server through a Notify service request. A failed result from that request is only
 * written to the trace. Two further helpers turn a resource name or enum value into a localized
 * string from GuardTourStop's resources.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Threading;
namespace LanneDex.NextGen.Common.WorkFlowActivities
{
    public class GuardTourJournalUtilities
    {
        /// <summary>
        /// Builds and sends one journal entry, with formatID choosing the message items: 0 status
        /// and monitor state, 1 reason and failed status, 2 general message, 3 stop name and stop
        /// status, 4 reason and monitor state, 5 and 6 general message with times taken from
        /// additionalArgs. Any other formatID adds no items but still sends the entry.
        /// </summary>
        public static void JournalGuardTour(IDataServiceObject dsoTour, IDataServiceObject dsoPerson, int formatID,
            GuardTourStatus tourStatus,
            string reason = null,
            string tourInfo = null,
            IDataServiceObject dsoStop = null,
            GuardTourStopStatus stopStatus = GuardTourStopStatus.Unknown,
            params object[] additionalArgs)
        {
            // dsoTour is expected to be a GuardTour, because its monitor state, name and key are
            // read below without a check.
            var tour = dsoTour as GuardTour;
            var person = dsoPerson as Personnel;
            var tourStatusLocStr = tourStatus.ToString();

            Journaling3 journal = new Journaling3();
            if (journal != null)
            {
                journal.MonitorState = (int)tour.MonitorState;
                // The recorded application name is the calling thread's name, which is null for a
                // thread that was never named.
                journal.AppName = Thread.CurrentThread.Name;
                journal.MessageType = JournalLogMessageTypes.SystemMessage.ToString();
                journal.MessageTypeId = (int)JournalLogMessageTypes.SystemMessage;

                // Both the UTC time and the local time of sending are stored.
                journal.MessageUTC = DateTime.UtcNow;
                journal.MessageDateTime = DateTime.Now;
                journal.PrimaryObjectName = tour.Name;
                journal.PrimaryObjectKey = tour.ObjectKey;

                // Without a Personnel the secondary object fields stay unset.
                if (person != null)
                {
                    journal.SecondaryObjectName = person.Name;
                    journal.SecondaryObjectKey = person.ObjectKey;
                }

                // The message code uses the tour's own current status, while the format 0 and 1
                // items use the tourStatus argument, so the two can differ.
                journal.SetMessageCode("SucceededStateCode", tour.TourStatus.ToString(), formatID);

                //format-0
                if (formatID == 0)
                {
                    journal.AddMessageItem("SucceededStateCode", tourStatusLocStr);
                    journal.AddMessageItem("MonitorState", tour.MonitorState.ToString());
                }
                else if (formatID == 1)//format-1
                {
                    journal.AddMessageItem("Reason", reason);
                    journal.AddMessageItem("FailedStatedCode", tourStatus.ToString());
                }
                else if (formatID == 2)//format-2
                {
                    journal.AddMessageItem("GeneralMessage", tourInfo);
                }
                else if (formatID == 3)//format-3
                {
                    var stop = dsoStop as GuardTourStop;
                    // This translated "Unknown" label stays in place when dsoStop is not a
                    // GuardTourStop.
                    var stopName = CoreUtilities.GetTranslatedStringFromResourceId(typeof(GuardTourStop), "Unknown");
                    if (stop != null)
                        stopName = stop.Name;

                    journal.AddMessageItem("StopName", stopName);
                    journal.AddMessageItem("StopStateCode", stopStatus.ToString());
                }
                else if (formatID == 4)//format-4/reason
                {
                    journal.AddMessageItem("Reason", reason);
                    journal.AddMessageItem("MonitorState", tour.MonitorState.ToString());
                }
                else if (formatID == 5)//format-5/GeneralMessage
                {
                    journal.AddMessageItem("GeneralMessage", tourInfo);
                    // Only indices 1 and 2 are read here, and callers reach this format with
                    // exactly four arguments.
                    journal.AddMessageItem("StartTime", additionalArgs[1]);
                    journal.AddMessageItem("EndTime", additionalArgs[2]);
                }
                else if (formatID == 6)//format-6/GeneralMessage/WithTimeZoneName
                {
                    journal.AddMessageItem("GeneralMessage", tourInfo);
                    journal.AddMessageItem("StartTime", additionalArgs[1]);
                    journal.AddMessageItem("EndTime", additionalArgs[2]);
                    // Index 4 is read, so this format needs at least five arguments.
                    journal.AddMessageItem("TimeZoneName", additionalArgs[4]);
                }

                // Describes the entry as a newly created JournalLog with a fresh Guid.
                var oc = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), "");

                // Sends the entry, the event args and a true flag to the client interface engine's
                // Notify operation.
                ServerResult result = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.ServiceRequest(
                        typeof(CrossFire.Common.ClientInterfaceLayer.IClientInterfaceEngine).FullName,
                        "Notify",
                        new object[] { journal, oc, true });

                // A failed request is only traced, and callers get no error.
                if (result != null && result.Exception != null)
                {
                    System.Diagnostics.Trace.WriteLine(result.Exception.Message);
                }
            }
        }

        public static void JournalGuardTourStop(GuardTour dsoTour, IDataServiceObject dsoPerson, IDataServiceObject dsoStop, GuardTourStopStatus stopStatus)
        {
            // Looks the tour up again by ObjectID and journals it with format 3. The tour status
            // comes from the passed instance, not from the looked-up one.
            JournalGuardTour(CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(GuardTour), dsoTour.ObjectID, false) as IGuardTour, dsoPerson, 3, dsoTour.TourStatus, "", "", dsoStop, stopStatus);
        }

        public static void JournalGuardTourStatusChange(GuardTour tour, IPersonnel dsoPerson, GuardTourStatus tourStatus)
        {
            IGuardTour dsoTour = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(GuardTour), tour.ObjectID, false) as IGuardTour;

            // A failure with ErrorOccurred set is logged with format 4 and the
            // NextGenSubsystemError reason. Every other case uses format 0.
            if (tourStatus == GuardTourStatus.Failed && tour.ErrorOccurred)
            {
                JournalGuardTour(dsoTour, dsoPerson, 4, tourStatus, GuardTourFailureReason.NextGenSubsystemError.ToString());
            }
            else
            {
                JournalGuardTour(dsoTour, dsoPerson, 0, tourStatus);
            }
        }

        public static void JournalGuardTourWithReason(GuardTour tour, Personnel guard, GuardTourStatus tourStatus, GuardTourFailureReason reason)
        {
            IGuardTour dsoTour = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(GuardTour), tour.ObjectID, false) as IGuardTour;

            // The reason enum's name becomes the Reason item of format 4.
            JournalGuardTour(dsoTour, guard, 4, tourStatus, reason.ToString());
        }

        public static void JournalGuardTourGeneralMessage(GuardTour tour, IPersonnel guard, GuardTourJournalInfo guardTourJournalInfo, params object[] additionalArgs)
        {
            IGuardTour dsoTour = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(GuardTour), tour.ObjectID, false) as IGuardTour;
            // Routing by argument count: none gives format 2, exactly four gives format 5, and any
            // other count gives format 6. For example, five arguments put args[1], args[2] and
            // args[4] into the entry.
            if (additionalArgs != null && additionalArgs.Length > 0)
            {
                if (additionalArgs.Length == 4)
                    JournalGuardTour(dsoTour, guard, 5, tour.TourStatus, null, guardTourJournalInfo.ToString(), null, GuardTourStopStatus.Unknown, additionalArgs);
                else
                    JournalGuardTour(dsoTour, guard, 6, tour.TourStatus, null, guardTourJournalInfo.ToString(), null, GuardTourStopStatus.Unknown, additionalArgs);
            }
            else
                JournalGuardTour(dsoTour, guard, 2, tour.TourStatus, null, guardTourJournalInfo.ToString());
        }

        private static string GetTranslatedString(Type classType, string resourceName)
        {
            string localizedName = null;

            try
            {
                // For a type in namespace A.B, strings come from A.B.Properties.Resources in that
                // type's own assembly.
                string resourceClass = string.Format("{0}.Properties.Resources", classType.Namespace);
                Assembly resourceAssembly = classType.Assembly;
                ResourceManager manager = new ResourceManager(resourceClass, resourceAssembly);
                localizedName = manager.GetString(resourceName);
                // A missing key yields a visible marker, so "Foo" becomes "*** Foo ***". An
                // exception instead leaves the result null.
                if (localizedName == null)
                    localizedName = "*** " + resourceName + " ***";
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Could not get string {0} from type {1}:  {2}", resourceName, classType.FullName, ex.ToString()));
            }

            return localizedName;
        }

        internal static string GetTranslatedEnum(Type enumType, int theValue)
        {
            // An integer that matches no enum member has no name, so the key then ends with just
            // the underscore.
            Object val = Enum.ToObject(enumType, theValue);
            string enumName = Enum.GetName(enumType, val);

            // Key example: enum GuardTourStopStatus with member Duress gives
            // "GuardTourStopStatus_Duress".
            string resourceName = enumType.Name + "_" + enumName;
            // Resources are always looked up through GuardTourStop's namespace and assembly,
            // whatever enum type is passed.
            return GuardTourJournalUtilities.GetTranslatedString(typeof(GuardTourStop), resourceName);
        }
    }
}
