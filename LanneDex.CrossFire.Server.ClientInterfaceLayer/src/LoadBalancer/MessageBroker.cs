/*
 * Implements an abstract message broker held as a single shared instance. The Instance property
 * reads the configured messaging entity type, creates each MessageBroker subclass that TypeManager
 * finds through reflection, and keeps the first one whose MessagingEntityType equals the setting.
 * SetupMessageBroker then calls the subclass's InitializeMessageBroker, picks the Singleton or
 * Lite configuration section group from the deployment type, and passes each section's Hashtable
 * to RegisterMessagingEntities, retrying failures and reporting a critical failure to
 * ClientInterfaceEngine when attempts run out. Incoming messages end in ProcessMessage, which
 * filters them by load balancer routing and forwards them to ClientInterfaceEngine.Notify.
 */
using System;
using System.Collections;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using System.Configuration.Internal;
using RabbitMQ.Client;
using System.Xml.Schema;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer.LoadBalancer
{
    abstract internal class MessageBroker
    {
        /// <summary>
        /// Both retry paths use this bound. With 5, InitializeMessageBroker runs at most 6 times
        /// (the first call plus 5 retries), and RegisterEntities tries each section up to 6 times.
        /// </summary>
        protected const int TOTALRETRYATTEMPTS = 5;

        /// <summary>
        /// Cached broker returned by Instance. It stays null until a matching subclass is found, so
        /// the reflection lookup repeats on every access until then.
        /// </summary>
        private static MessageBroker _instance = null;
        /// <summary>
        /// Serializes Instance so that concurrent first accesses create and cache only one broker.
        /// </summary>
        private static object _lock = new object();

        /// <summary>
        /// Static and only ever incremented, so the count is shared by every SetupMessageBroker
        /// call in the process rather than kept per call.
        /// </summary>
        private static int retryAttempts = 0;

        /// <summary>
        /// Used both as the application setting key that selects the broker and as the property
        /// name read by reflection from each candidate, so it must equal the name of the
        /// MessagingEntityType property.
        /// </summary>
        protected static string MESSAGEENTITYTYPE = "MessagingEntityType";
        /// <summary>
        /// Header key holding the payload's full type name; RabbitMQ writes it in CreateMessage and
        /// reads it in OnMessageArrived.
        /// </summary>
        protected static string MESSAGETYPE = "MessageType";
        /// <summary>
        /// Header key holding the sender's full type name, which decides the decompression method
        /// on receipt.
        /// </summary>
        protected static string LABEL = "Label";
        /// <summary>
        /// The level of this switch gates every Trace.WriteLine in this class and in its
        /// subclasses.
        /// </summary>
        protected static TraceSwitch MessageBrokerTrace = new TraceSwitch("MessageBroker", "Traces the messaging between multiple machines in the elastic environment");

        /// <summary>
        /// Compared by Instance with the configured setting; the RabbitMQ subclass returns
        /// "RabbitMQ".
        /// </summary>
        protected abstract string MessagingEntityType { get; }

        /// <summary>
        /// Initialize the Message Broker based on the required service
        /// </summary>
        /// <returns></returns>
        protected abstract bool InitializeMessageBroker();

        /// <summary>
        /// Encapsulates the registration of all the messaging entities with the corresponding messaging system.
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="sectionInfo"></param>
        protected abstract void RegisterMessagingEntities(string sectionName, Hashtable sectionInfo);

        /// <summary>
        /// Sends the specified event to the specified  topic name.
        /// </summary>
        /// <param name="topicName"></param>
        /// <param name="notificationPackage"></param>
        internal abstract void SendMessageToTopic(string topicName, NotificationPackage notificationPackage);

        /// <summary>
        /// Sends the specified event to the specified  queue name.
        /// </summary>
        /// <param name="queueName"></param>
        internal abstract void SendMessageToQueue(string queueName, NotificationPackage notificationPackage);

        /// <summary>
        /// Sends the VM related message to the specified queue name.
        /// </summary>
        /// <param name="queueName"></param>
        /// <param name="vmMessage"></param>
        internal abstract void SendMessageToQueue(string queueName, VirtualMachineMessage vmMessage);

        /// <summary>
        /// abstract the cleanup of the messaging channel.
        /// </summary>
        internal abstract void Dispose();

        internal static MessageBroker Instance
        {
            get
            {
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        // The same key names both the setting and the reflected property.
                        string messagingEntityType = CoreEnvironment.GetApplicationSetting(MESSAGEENTITYTYPE);

                        // With no setting, null is returned and nothing is cached, so callers get
                        // a null broker.
                        if (string.IsNullOrEmpty(messagingEntityType))
                            return _instance;

                        if (MessageBrokerTrace.TraceVerbose)
                            Trace.WriteLine(string.Format("MessagingEntityType from the config is '{0}'", messagingEntityType));

                        // The search is by the base type's full name, and the result may be null
                        // or contain null entries, both of which are checked below.
                        Type[] AssignableTypes = TypeManager.Instance.FindTypesByBase(typeof(MessageBroker).FullName);
                        if (AssignableTypes != null)
                        {
                            foreach (Type type in AssignableTypes)
                            {
                                if (type != null)
                                {
                                    // Uses the parameterless constructor, including non-public
                                    // ones. Each candidate tried before a match is constructed and
                                    // then dropped if its type differs.
                                    object instance = type.InvokeMember(null, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, null, null);

                                    if (instance != null)
                                    {
                                        // Read by reflection because the property is protected on
                                        // each subclass.
                                        string messagingEntity = type.InvokeMember(MESSAGEENTITYTYPE, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty, null, instance, null) as string;
                                        // The comparison is exact and case-sensitive, so a setting
                                        // of "rabbitmq" matches no broker and Instance stays null.
                                        if (!string.IsNullOrEmpty(messagingEntity) && messagingEntityType.Equals(messagingEntity))
                                        {
                                            _instance = instance as MessageBroker;

                                            if (MessageBrokerTrace.TraceInfo)
                                                Trace.WriteLine(string.Format("'{0}' will be used as the Message Brokeer", _instance.MessagingEntityType));

                                            return _instance;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached when the broker was already cached or when no subclass matched.
                return _instance;
            }
        }

        /// <summary>
        /// Set at the end of SetupMessageBroker's success path, after every section has gone
        /// through RegisterEntities.
        /// </summary>
        internal bool Initialized { get; set; }

        /// <summary>
        /// ProcessMessage compares this with the sender's LoadBalancerRouting list to decide
        /// whether this instance handles a message.
        /// </summary>
        internal Guid InstanceID { get; set; }

        /// <summary>
        /// InitializeMessageBroker must succeed before any section is registered, because
        /// registration uses the connection it opens.
        /// </summary>
        internal void SetupMessageBroker()
        {
            if (InitializeMessageBroker())
            {
                if (MessageBrokerTrace.TraceInfo)
                    Trace.WriteLine(string.Format("Message Broker Initialization is successful for '{0}' Message Broker.", MessagingEntityType));

                // Section groups come from the executable's own configuration file.
                var groups = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).SectionGroups;
                ConfigurationSectionGroup sectionGroup = null;
                // The deployment type decides whether the Singleton or the Lite group's sections
                // are registered.
                if (CoreEnvironment.CrossfireDeployment == DeploymentType.Singleton)
                    sectionGroup = groups.Get("Singleton");
                else if (CoreEnvironment.CrossfireDeployment == DeploymentType.Lite)
                    sectionGroup = groups.Get("Lite");

                // Read the section from the file and register the messaging entities accordingly
                foreach (ConfigurationSection messagingEntitySection in sectionGroup.Sections)
                {
                    // Each section is read as a Hashtable of entity name to value; the RabbitMQ
                    // subclass treats the value "IN" as a request to subscribe.
                    Hashtable sectionInfo = ConfigurationManager.GetSection(string.Format("{0}/{1}", sectionGroup.Name, messagingEntitySection.SectionInformation.Name)) as Hashtable;
                    // Passing 0 gives each section its own fresh retry budget, separate from the
                    // static retryAttempts.
                    RegisterEntities(messagingEntitySection.SectionInformation.Name, sectionInfo, 0);
                }

                if (MessageBrokerTrace.TraceInfo)
                    Trace.WriteLine(string.Format("Message Broker registration of entities is successful for '{0}' Message Broker.", MessagingEntityType));

                Initialized = true;
            }
            else
            {
                // Retries recurse immediately with no delay.
                if (retryAttempts < TOTALRETRYATTEMPTS)
                {
                    retryAttempts++;
                    SetupMessageBroker();
                }
                else
                {
                    if (MessageBrokerTrace.TraceError)
                        Trace.WriteLine(string.Format("Message Broker did not respond in {0} retries - shutting down the server.", retryAttempts));

                    // Reached once the shared counter reaches TOTALRETRYATTEMPTS.
                    ClientInterfaceEngine.Instance.CriticalFailureOccurred();
                }
            }
        }

        /// <summary>
        /// Any exception re-runs the whole section, so entities declared before the failure are
        /// declared again.
        /// </summary>
        private void RegisterEntities(string sectionName, Hashtable sectionInfo, int retry)
        {
            try
            {
                RegisterMessagingEntities(sectionName, sectionInfo);
            }
            catch (Exception)
            {
                if (retry < TOTALRETRYATTEMPTS)
                {
                    // Retry...
                    RegisterEntities(sectionName, sectionInfo, retry = retry + 1);
                }
                else
                {
                    if (MessageBrokerTrace.TraceError)
                        Trace.WriteLine(string.Format("Message Broker registration entities did not respond in {0} retries - shutting down the server.", retry));

                    ClientInterfaceEngine.Instance.CriticalFailureOccurred();
                }
            }
        }

        /// <summary>
        /// A null package, which OnMessageArrived produces for unrecognised headers, is ignored.
        /// </summary>
        internal void ProcessMessage(NotificationPackage nPackage)
        {
            if (nPackage != null)
            {
                // With no routing info or no LoadBalancerRouting list, every instance handles the
                // message; with a list, only the instances whose InstanceID is in it do.
                if (nPackage.Sender.RoutingInfo?.LoadBalancerRouting != null)
                {
                    if (!nPackage.Sender.RoutingInfo.LoadBalancerRouting.Contains(InstanceID))
                        return;
                }

                // Now dispatch the message on the Client Interface Layer
                try
                {
                    // Exceptions from Notify are only traced, not rethrown, so the broker's
                    // receive callback is not interrupted.
                    ClientInterfaceEngine.Instance.Notify(nPackage);
                }
                catch (Exception ex)
                {
                    string messageToLog = string.Format("Exeception notifying the message to server:\nError: {0}", ex.Message);

                    if (MessageBrokerTrace.TraceError)
                        Trace.WriteLine(messageToLog);
                }
            }
        }
    }
}
