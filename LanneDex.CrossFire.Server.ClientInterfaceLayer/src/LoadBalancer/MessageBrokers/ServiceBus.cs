/*
 * Connects the server's notification flow to Azure Service Bus queues and topics.
 * InitializeMessageBroker fills the static factory, namespace manager and shared receive options,
 * and it has to run before RegisterMessagingEntities, which uses all three. Each configured entity
 * either gets a message pump that feeds OnMessageArrived, then GetNotificationPackage, then
 * ProcessMessage, or is stored as a sender in a static name-keyed dictionary. The send methods
 * look the name up there and build a message, using CreateSBMessage for notification packages.
 * They hand any failed send to ExecuteRetry. Dispose closes and clears the stored senders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using Microsoft.ServiceBus;
using Microsoft.ServiceBus.Messaging;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer.LoadBalancer.MessageBrokers
{
    internal class ServiceBus : MessageBroker
    {
        /// <summary>
        /// Static, so every instance shares one factory and namespace manager; both are assigned
        /// only in InitializeMessageBroker and are null until it succeeds.
        /// </summary>
        private static MessagingFactory _messageFactory;
        private static NamespaceManager _namespaceManager;
        /// <summary>
        /// One options object is given to every queue and subscription pump registered later, so
        /// its settings apply to all of them.
        /// </summary>
        private OnMessageOptions _messageOptions;
        /// <summary>
        /// These dictionaries hold only outgoing clients, keyed by entity name. Dictionary.Add
        /// throws ArgumentException if the same name is registered twice without a Dispose in
        /// between.
        /// </summary>
        private static Dictionary<string, TopicClient> _topicClientDictionary = new Dictionary<string, TopicClient>();
        private static Dictionary<string, QueueClient> _queueClientDictionary = new Dictionary<string, QueueClient>();

        protected override string MessagingEntityType
        {
            get { return "ServiceBus"; }
        }

        #region Initialize Service Bus

        protected override bool InitializeMessageBroker()
        {
            try
            {
                // A null result or any exception from these steps makes the method return false
                // instead of throwing.
                _messageFactory = MessagingFactory.Create();
                if (_messageFactory == null)
                {
                    if (MessageBrokerTrace.TraceError)
                        Trace.WriteLine("Message Factory is NULL. Initialization failed");

                    return false;
                }

                _namespaceManager = NamespaceManager.Create();
                if (_namespaceManager == null)
                {
                    if (MessageBrokerTrace.TraceError)
                        Trace.WriteLine("Namespace Manager is NULL. Initialization failed");

                    return false;
                }

                // AutoComplete completes a message once the callback returns without throwing.
                // MaxConcurrentCalls = 1 makes each pump deliver one message at a time.
                _messageOptions = new OnMessageOptions();
                _messageOptions.AutoComplete = true;
                _messageOptions.ExceptionReceived += new EventHandler<ExceptionReceivedEventArgs>(eventDrivenMessagingOptions_ExceptionReceived);
                _messageOptions.MaxConcurrentCalls = 1;
            }
            catch (Exception e)
            {
                if (MessageBrokerTrace.TraceError)
                    Trace.WriteLine(string.Format("Exception '{0}' Occured while initializing service bus", e.Message));

                return false;
            }
            return true;
        }

        /// <summary>
        /// sectionInfo maps entity names to a direction value. "IN" means receive and any other
        /// value means send. Section names other than the two checked here are ignored. A missing
        /// queue or topic is created before its client is made.
        /// </summary>
        protected override void RegisterMessagingEntities(string sectionName, Hashtable sectionInfo)
        {
            if (sectionName == "ServiceBusQueues")
            {
                foreach (string messagingEntityName in sectionInfo.Keys)
                {
                    if (!_namespaceManager.QueueExists(messagingEntityName))
                        _namespaceManager.CreateQueue(messagingEntityName);

                    QueueClient messagingEntity = QueueClient.Create(messagingEntityName);

                    // Receiving queues are not stored, so SendMessageToQueue with an "IN" queue
                    // name finds nothing and returns silently.
                    if (sectionInfo[messagingEntityName].ToString() == "IN")
                        messagingEntity.OnMessage(OnMessageArrived, _messageOptions);
                    else
                        _queueClientDictionary.Add(messagingEntityName, messagingEntity);
                }
            }
            else if (sectionName == "ServiceBusTopics")
            {
                foreach (string messagingEntityName in sectionInfo.Keys)
                {
                    if (!_namespaceManager.TopicExists(messagingEntityName))
                        _namespaceManager.CreateTopic(messagingEntityName);

                    if (sectionInfo[messagingEntityName].ToString() == "IN")
                    {
                        // The subscription is named per machine, for example machine NODE1 gets
                        // "NODE1-All". Each machine therefore gets its own copy of every topic
                        // message, while machines reading one queue share its messages.
                        string subscriptionName = string.Format("{0}-All", CoreEnvironment.MachineName);
                        if (!_namespaceManager.SubscriptionExists(messagingEntityName, subscriptionName))
                            _namespaceManager.CreateSubscription(messagingEntityName, subscriptionName);

                        // ReceiveAndDelete removes the message from the subscription as it is
                        // received, so an exception in OnMessageArrived does not return it for
                        // redelivery.
                        SubscriptionClient messagingEntity = _messageFactory.CreateSubscriptionClient(messagingEntityName,
                                                                         subscriptionName,
                                                                         ReceiveMode.ReceiveAndDelete);
                        messagingEntity.OnMessage(OnMessageArrived, _messageOptions);
                    }
                    else
                    {
                        TopicClient messagingEntity = TopicClient.Create(messagingEntityName);
                        _topicClientDictionary.Add(messagingEntityName, messagingEntity);
                    }
                }
            }
        }

        #endregion

        #region Send Notification

        /// <summary>
        /// An unknown topic name, or one registered as "IN", returns without sending or logging
        /// anything.
        /// </summary>
        internal override void SendMessageToTopic(string topicName, NotificationPackage notificationPackage)
        {
            if (!_topicClientDictionary.ContainsKey(topicName))
                return;

            BrokeredMessage notificationMessage = null;
            TopicClient topicClient = _topicClientDictionary[topicName];
            if (topicClient != null)
            {
                try
                {
                    // Init notification
                    notificationMessage = CreateSBMessage(notificationPackage);
                    // The MESSAGETYPE property tells GetNotificationPackage to read the body as a
                    // byte array. The Label set by CreateSBMessage then picks the decompressor.
                    notificationMessage.Properties[MESSAGETYPE] = typeof(Byte[]).FullName;

                    // Send notification
                    topicClient.Send(notificationMessage);
                }
                catch (Exception e)
                {
                    if (MessageBrokerTrace.TraceError)
                        Trace.WriteLine(string.Format("Exception '{0}' Occured while sending message of event args type '{1}' to topic '{2}'", e.Message, notificationPackage.EventArgs.GetType().FullName, topicName));

                    // If CreateSBMessage itself threw, notificationMessage is still null and
                    // ExecuteRetry returns at once, so nothing is sent.
                    ExecuteRetry(topicClient, notificationMessage);
                }
            }
        }

        /// <summary>
        /// Same flow as SendMessageToTopic, but for stored queue clients.
        /// </summary>
        internal override void SendMessageToQueue(string queueName, NotificationPackage notificationPackage)
        {
            if (!_queueClientDictionary.ContainsKey(queueName))
                return;

            BrokeredMessage notificationMessage = null;
            QueueClient queueClient = _queueClientDictionary[queueName];
            if (queueClient != null)
            {
                try
                {
                    // Init notification
                    notificationMessage = CreateSBMessage(notificationPackage);
                    notificationMessage.Properties[MESSAGETYPE] = typeof(Byte[]).FullName;

                    // Send notification
                    queueClient.Send(notificationMessage);
                }
                catch (Exception e)
                {
                    if (MessageBrokerTrace.TraceError)
                        Trace.WriteLine(string.Format("Exception '{0}' Occured while sending message of event args type '{1}' to queue '{2}'", e.Message, notificationPackage.EventArgs.GetType().FullName, queueName));

                    ExecuteRetry(queueClient, notificationMessage);
                }
            }
        }

        /// <summary>
        /// The VM message object becomes the body as it is, with no compression and no Label.
        /// MESSAGETYPE carries its type name so the receiver takes the VirtualMachineMessage
        /// branch.
        /// </summary>
        internal override void SendMessageToQueue(string queueName, VirtualMachineMessage vmMessage)
        {
            if (!_queueClientDictionary.ContainsKey(queueName))
                return;

            BrokeredMessage notificationMessage = null;
            QueueClient queueClient = _queueClientDictionary[queueName];
            if (queueClient != null)
            {
                try
                {
                    // Init notification
                    notificationMessage = new BrokeredMessage(vmMessage);
                    notificationMessage.Properties[MESSAGETYPE] = vmMessage.GetType().FullName;

                    // Send notification
                    queueClient.Send(notificationMessage);
                }
                catch (Exception e)
                {
                    if (MessageBrokerTrace.TraceError)
                        Trace.WriteLine(string.Format("Exception '{0}' Occured while sending VM message for template '{1}' to queue '{2}'", e.Message, vmMessage.TemplateName, queueName));

                    ExecuteRetry(queueClient, notificationMessage);
                }
            }
        }

        /// <summary>
        /// Clearing the static dictionaries lets a later RegisterMessagingEntities add the same
        /// names again. Clients attached with OnMessage are not in the dictionaries and are not
        /// closed here.
        /// </summary>
        internal override void Dispose()
        {
            if (_topicClientDictionary != null)
            {
                foreach (TopicClient topicClient in _topicClientDictionary.Values)
                    topicClient.Close();
                _topicClientDictionary.Clear();
            }

            if (_queueClientDictionary != null)
            {
                foreach (QueueClient queueClient in _queueClientDictionary.Values)
                    queueClient.Close();
                _queueClientDictionary.Clear();
            }

            _messageFactory.Close();
        }

        /// <summary>
        /// Makes at most five attempts, each sending a clone of the message. A success breaks out
        /// of the loop. Failures 1 to 4 each sleep one second, so a message that never goes through
        /// waits about 4 seconds before the fifth failure is logged. An entity that is neither a
        /// topic nor a queue client sends nothing and exits after one pass.
        /// </summary>
        private void ExecuteRetry(MessageClientEntity entity, BrokeredMessage notificationMessage)
        {
            // Retry
            if (notificationMessage == null)
                return;
            int iTryCount = 0;
            while (iTryCount < 5)
            {
                try
                {
                    if (entity is TopicClient)
                        (entity as TopicClient).Send(notificationMessage.Clone());
                    else if (entity is QueueClient)
                        (entity as QueueClient).Send(notificationMessage.Clone());
                    break;
                }
                catch (Exception)
                {
                    iTryCount++;
                    if (MessageBrokerTrace.TraceVerbose)
                        Trace.WriteLine(string.Format("{0} Retrying attempt(s) made to send the message to service bus.", iTryCount));
                    if (iTryCount == 5)
                    {
                        // Issue server stop request
                        if (CoreEnvironment.CrossfireDeployment == DeploymentType.Server)
                        {
                            // Only a Server deployment escalates to CriticalFailureOccurred. Any
                            // other deployment only writes a warning entry, and the message is
                            // dropped.
                            EventLog.WriteEntry("Service Bus", "Max retry attempts made to send the message to service bus. Shutting down the server", EventLogEntryType.Error);
                            ClientInterfaceEngine.Instance.CriticalFailureOccurred();
                        }
                        else
                            EventLog.WriteEntry("Service Bus", "Max retry attempts made to send the message to service bus", EventLogEntryType.Warning);
                    }
                    else
                        System.Threading.Thread.Sleep(1000);
                }
            }
        }

        #endregion Send Notification

        #region Receive Notification

        /// <summary>
        /// Callback for every receiving pump. The package can be null, for example when the message
        /// lacks MESSAGETYPE, and it is passed to ProcessMessage as is. An exception thrown here
        /// goes back to the pump, which raises ExceptionReceived.
        /// </summary>
        public void OnMessageArrived(BrokeredMessage receivedMessage)
        {
            NotificationPackage notificationPackage = GetNotificationPackage(receivedMessage);
            ProcessMessage(notificationPackage);
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Only traces the exception. The pump keeps running, and the handler takes no other
        /// action.
        /// </summary>
        private void eventDrivenMessagingOptions_ExceptionReceived(object sender, ExceptionReceivedEventArgs e)
        {
            if (e != null && e.Exception != null && MessageBrokerTrace.TraceError)
                Trace.WriteLine(e.Exception.ToString());
        }

        #endregion EventHandlers

        #region Helper Methods

        /// <summary>
        /// Dispatches first on the MESSAGETYPE property and then, for byte bodies, on the Label. It
        /// returns null when the property is missing or null, the type is unrecognised, the body is
        /// null, or the Label is none of the three sender kinds.
        /// </summary>
        internal NotificationPackage GetNotificationPackage(BrokeredMessage message)
        {
            NotificationPackage notificationPackage = null;

            if (!message.Properties.ContainsKey(MESSAGETYPE) || message.Properties[MESSAGETYPE] == null)
                return notificationPackage;

            string messageType = message.Properties[MESSAGETYPE].ToString();

            if (messageType == null)
                return notificationPackage;

            // The three Label checks mirror CreateSBMessage: CoreDSO senders use the interop
            // compression, and DataServiceObject or ObjectKey senders use the non-interop one.
            if (messageType == typeof(Byte[]).FullName)
            {
                Byte[] receivedMessage = message.GetBody<Byte[]>();

                // Decompress if message not null

                if (receivedMessage != null)
                {
                    try
                    {
                        // In case of CoreDSO, deserialize using CoreCompressionUtility
                        if (message.Label == typeof(CoreDSO).FullName)
                            notificationPackage = CoreCompressionUtility.DeCompress(receivedMessage, typeof(NotificationPackage)) as NotificationPackage;
                        // In case of DataServiceObject or ObjectKey, deserialize using the non-interop decompression
                        else if (message.Label == typeof(DataServiceObject).FullName)
                            notificationPackage = CoreCompressionUtility.DeCompressNonInterop(receivedMessage) as NotificationPackage;
                        else if (message.Label == typeof(ObjectKey).FullName)
                            notificationPackage = CoreCompressionUtility.DeCompressNonInterop(receivedMessage) as NotificationPackage;
                    }
                    catch (Exception e)
                    {
                        // The rethrown exception carries only the original message text, not the
                        // inner exception or its stack.
                        throw new Exception(string.Format("Exception deserializing message from ServiceBus:\nError: {0}", e.Message));
                    }
                }
            }
            else if (messageType == typeof(VirtualMachineMessage).FullName)
            {
                VirtualMachineMessage vmMessage = message.GetBody<VirtualMachineMessage>();
                // The package's sender is the host looked up by the VM name carried in the
                // message.
                notificationPackage = new NotificationPackage(SCHost.GetSCHost(vmMessage.VirtualMachineName), vmMessage, true);
            }

            return notificationPackage;
        }

        /// <summary>
        /// The sender is tested as CoreDSO first, then DataServiceObject, then ObjectKey, so a
        /// sender matching more than one gets the CoreDSO format. A sender of none of these kinds
        /// leaves the body null and the Label unset, which the receiver turns into a null package.
        /// </summary>
        private BrokeredMessage CreateSBMessage(NotificationPackage nPackage)
        {
            Byte[] notificationMessage = null;
            INotifier Sender = nPackage.Sender;
            DataServiceObject dsoSender = Sender as DataServiceObject;
            CoreDSO coreDsoSender = Sender as CoreDSO;
            ObjectKey objKeySender = Sender as ObjectKey;

            if (coreDsoSender != null)
                notificationMessage = CoreCompressionUtility.Compress(nPackage);
            // Note: We use CoreCompressionUtility.CompressNonInterop to serialize DataServiceObject (or derived) 
            // and ObjectKey senders.
            else if (dsoSender != null)
                notificationMessage = CoreCompressionUtility.CompressNonInterop(nPackage);
            else if (objKeySender != null)
                notificationMessage = CoreCompressionUtility.CompressNonInterop(nPackage);

            // The Label records the sender kind so GetNotificationPackage can pick the matching
            // decompressor.
            BrokeredMessage brokeredMessage = new BrokeredMessage(notificationMessage);
            if (coreDsoSender != null)
                brokeredMessage.Label = typeof(CoreDSO).FullName;
            else if (dsoSender != null)
                brokeredMessage.Label = typeof(DataServiceObject).FullName;
            else if (objKeySender != null)
                brokeredMessage.Label = typeof(ObjectKey).FullName;

            return brokeredMessage;
        }

        #endregion Helper Methods
    }
}
