/*
 * Implements the message broker on RabbitMQ. InitializeMessageBroker takes the host name from the
 * "RabbitMQ" application setting and opens one connection and a single static channel.
 * RegisterMessagingEntities then declares durable queues and fanout exchanges from configuration
 * sections and attaches consumers to entries marked "IN". Outgoing NotificationPackage and
 * VirtualMachineMessage objects are compressed in CreateMessage, which records the payload type
 * and the sender kind in message headers. OnMessageArrived reads those headers to pick the
 * matching decompression method and hands the result to the base class's ProcessMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Diagnostics;
using LanneDex.CrossFire.Common.Core;
using RabbitMQ.Client;
using System.Collections.Concurrent;
using RabbitMQ.Client.Events;
using LanneDex.CrossFire.Common.DataServiceLayer;


namespace LanneDex.CrossFire.Server.ClientInterfaceLayer.LoadBalancer.MessageBrokers
{
    internal class RabbitMQ : MessageBroker
    {
        /// <summary>
        /// One static channel carries every declaration, consumer and publish in this class;
        /// Dispose closes it.
        /// </summary>
        private static IModel _channel;

        /// <summary>
        /// Must equal the configured MessagingEntityType setting for Instance to pick this broker.
        /// </summary>
        protected override string MessagingEntityType { get { return "RabbitMQ"; } }

        /// <summary>
        /// Returns false when a setting is missing, a client object is null or any exception
        /// occurs; SetupMessageBroker uses that result to retry.
        /// </summary>
        protected override bool InitializeMessageBroker()
        {
            var retval = false;

            try
            {
                string connectionString = CoreEnvironment.GetApplicationSetting("RabbitMQ");

                if (string.IsNullOrEmpty(connectionString))
                    return retval;

                // The setting holds semicolon-separated key=value pairs. Only the first pair is
                // read and its key is not checked, so "HostName=broker1;..." yields "broker1".
                string[] connectionProperties = connectionString.Split(';');

                if (connectionProperties == null || connectionProperties.Count() == 0)
                    return retval;

                // A first pair with no '=' throws an IndexOutOfRangeException, which the catch
                // below turns into false. "HostName=" yields an empty name and returns false.
                string hostname = connectionProperties[0].Split('=')[1];
                if (string.IsNullOrEmpty(hostname))
                    return retval;

                if (MessageBrokerTrace.TraceInfo)
                    Trace.WriteLine(string.Format("HostName for RabbitMQ Server is '{0}", hostname));

                // Only HostName is set; all other connection settings keep the ConnectionFactory
                // defaults.
                var factory = new ConnectionFactory() { HostName = hostname };

                if (factory == null)
                {
                    if (MessageBrokerTrace.TraceError)
                        Trace.WriteLine("Error creating the Connection Factory");

                    return retval;
                }

                IConnection connection = factory.CreateConnection();

                if (connection == null)
                {
                    if (MessageBrokerTrace.TraceError)
                        Trace.WriteLine("Error creating the Connection");

                    return retval;
                }

                // Stored in the static field so that registration and sending, which run later,
                // can use it.
                _channel = connection.CreateModel();

                if (_channel == null)
                {
                    if (MessageBrokerTrace.TraceError)
                        Trace.WriteLine("Error creating the messaging channel");

                    return retval;
                }

                retval = true;
            }
            catch (Exception ex)
            {
                if (MessageBrokerTrace.TraceError)
                    Trace.WriteLine(string.Format("Exception '{0}' Occured while setting up Rabbit MQ", ex.Message));

                return false;
            }

            return retval;
        }

        /// <summary>
        /// Only the section names "ServiceBusQueues" and "ServiceBusTopics" are handled; sections
        /// with any other name are skipped without error.
        /// </summary>
        protected override void RegisterMessagingEntities(string sectionName, Hashtable sectionInfo)
        {
            if (sectionName == "ServiceBusQueues")
            {
                // QUEUES
                foreach (string queue in sectionInfo.Keys)
                {
                    // The queue is durable, not exclusive and not auto-deleted, so it outlives
                    // connections and several server instances can share it, each message going to
                    // one consumer.
                    _channel.QueueDeclare(queue: queue,
                                     durable: true,
                                     exclusive: false,
                                     autoDelete: false,
                                     arguments: null);
                    // Only the value "IN" adds a consumer; entries with any other value are only
                    // declared.
                    if (sectionInfo[queue].ToString() == "IN")
                    {
                        //subscribe consumer to queue
                        var consumer = new EventingBasicConsumer(_channel);
                        consumer.Received += OnMessageArrived;
                        // With autoAck true, a message is acknowledged on delivery, so an
                        // exception in OnMessageArrived does not cause redelivery.
                        _channel.BasicConsume(queue: queue, autoAck: true, consumer: consumer);
                    }
                }
            }

            else if (sectionName == "ServiceBusTopics")
            {
                // TOPICS
                foreach (string topic in sectionInfo.Keys)
                {
                    // A fanout exchange ignores routing keys and copies each message to every
                    // bound queue.
                    _channel.ExchangeDeclare(exchange: topic, type: "fanout");

                    if (sectionInfo[topic].ToString() == "IN")
                    {
                        // A parameterless QueueDeclare creates a server-named, exclusive,
                        // auto-delete queue, so each instance gets its own copy of every topic
                        // message, and the queue goes away with the connection.
                        string topicQueue = _channel.QueueDeclare().QueueName;

                        // The empty routing key is enough, since fanout ignores it.
                        _channel.QueueBind(queue: topicQueue,
                                  exchange: topic,
                                  routingKey: "");

                        var consumer = new EventingBasicConsumer(_channel);
                        consumer.Received += OnMessageArrived;
                        _channel.BasicConsume(queue: topicQueue, autoAck: true, consumer: consumer);
                    }
                }
            }
        }

        /// <summary>
        /// Failures are only traced, so the caller is not told that a publish failed.
        /// </summary>
        internal override void SendMessageToTopic(string topicName, NotificationPackage notificationPackage)
        {
            try
            {
                IBasicProperties props = _channel.CreateBasicProperties();

                // CreateMessage also sets the type headers on props, which must be done before
                // publishing.
                byte[] body = CreateMessage(notificationPackage, ref props);

                _channel.BasicPublish(exchange: topicName,
                                     routingKey: "",
                                     basicProperties: props,
                                     body: body);
            }
            catch (Exception ex)
            {
                if (MessageBrokerTrace.TraceError)
                    Trace.WriteLine(string.Format("Exception '{0}' Occured while sending message of event args type '{1}' to topic '{2}'", ex.Message, notificationPackage.EventArgs.GetType().FullName, topicName));
            }
        }

        internal override void SendMessageToQueue(string queueName, NotificationPackage notificationPackage)
        {
            try
            {
                IBasicProperties props = _channel.CreateBasicProperties();

                byte[] body = CreateMessage(notificationPackage, ref props);

                // The empty exchange name is RabbitMQ's default exchange, which routes by queue
                // name given as the routing key.
                _channel.BasicPublish(exchange: "",
                     routingKey: queueName,
                     basicProperties: props,
                     body: body);
            }
            catch (Exception ex)
            {
                if (MessageBrokerTrace.TraceError)
                    Trace.WriteLine(string.Format("Exception '{0}' Occured while sending message of event args type '{1}' to queue '{2}'", ex.Message, notificationPackage.EventArgs.GetType().FullName, queueName));
            }
        }

        internal override void SendMessageToQueue(string queueName, VirtualMachineMessage vmMessage)
        {
            try
            {
                IBasicProperties props = _channel.CreateBasicProperties();

                // Sends only the MessageType header; no Label header is sent for VM messages.
                byte[] body = CreateMessage(vmMessage, ref props);

                _channel.BasicPublish(exchange: "",
                                     routingKey: queueName,
                                     basicProperties: props,
                                     body: body);
            }
            catch (Exception ex)
            {
                if (MessageBrokerTrace.TraceError)
                    Trace.WriteLine(string.Format("Exception '{0}' Occured while sending VM message for template '{1}' to queue '{2}'", ex.Message, vmMessage.TemplateName, queueName));
            }
        }

        /// <summary>
        /// Closes only the channel, and only when InitializeMessageBroker created one.
        /// </summary>
        internal override void Dispose()
        {
            if (_channel != null)
                _channel.Close();
        }

        /// <summary>
        /// Runs on the consumer's delivery thread for both queue and topic subscriptions.
        /// </summary>
        public void OnMessageArrived(object sender, BasicDeliverEventArgs eventArgs)
        {
            NotificationPackage nPackage = null;
            // Copies the body into an array for the decompression helpers.
            byte[] body = eventArgs.Body.ToArray();
            if (body != null)
            {
                try
                {
                    IBasicProperties props = eventArgs.BasicProperties;

                    // A message with no headers leaves nPackage null, and ProcessMessage then
                    // ignores it.
                    if (props != null && props.Headers != null && props.Headers.Count > 0)
                    {
                        // Header values arrive as UTF-8 byte arrays even though CreateMessage
                        // stored strings; a missing key throws and is wrapped below.
                        byte[] headerType = (byte[])props.Headers[MESSAGETYPE];
                        string messageType = Encoding.UTF8.GetString(headerType);

                        if (!string.IsNullOrEmpty(messageType))
                        {
                            if (messageType == typeof(NotificationPackage).FullName)
                            {
                                byte[] label = (byte[])props.Headers[LABEL];
                                string notificationType = Encoding.UTF8.GetString(label);

                                if (!string.IsNullOrEmpty(notificationType))
                                {
                                    // The branches must mirror CreateMessage: CoreDSO senders use
                                    // DeCompress with the target type, the other two use the
                                    // non-interop path, and an unknown label leaves nPackage null.
                                    if (notificationType == typeof(CoreDSO).FullName)
                                        nPackage = CoreCompressionUtility.DeCompress(body, typeof(NotificationPackage)) as NotificationPackage;
                                    else if (notificationType == typeof(DataServiceObject).FullName)
                                        nPackage = CoreCompressionUtility.DeCompressNonInterop(body) as NotificationPackage;
                                    else if (notificationType == typeof(ObjectKey).FullName)
                                        nPackage = CoreCompressionUtility.DeCompressNonInterop(body) as NotificationPackage;
                                }
                            }
                            else if (messageType == typeof(VirtualMachineMessage).FullName)
                            {
                                VirtualMachineMessage vmMessage = CoreCompressionUtility.DeCompress(body, typeof(VirtualMachineMessage)) as VirtualMachineMessage;
                                // The VM message is wrapped in a NotificationPackage whose sender
                                // is the SCHost found for the VM's name.
                                nPackage = new NotificationPackage(SCHost.GetSCHost(vmMessage.VirtualMachineName), vmMessage, true);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The rethrown exception carries only the original message text, and
                    // ProcessMessage is not reached for that delivery.
                    throw new Exception(string.Format("Exception deserializing message from ServiceBus:\nError: {0}", ex.Message));
                }
            }

            ProcessMessage(nPackage);
        }

        /// <summary>
        /// Types are matched by exact full name. An object that matches neither branch returns a
        /// null body with empty headers; a NotificationPackage from any other sender kind gets the
        /// MessageType header but no Label and a null body.
        /// </summary>
        private byte[] CreateMessage(Object package, ref IBasicProperties props)
        {
            byte[] body = null;

            Dictionary<string, object> headers = new Dictionary<string, object>();

            if (package.GetType().FullName == typeof(NotificationPackage).FullName)
            {
                INotifier notifierObject = (package as NotificationPackage).Sender;

                headers.Add(MESSAGETYPE, typeof(NotificationPackage).FullName);

                if (notifierObject is CoreDSO)
                {
                    body = CoreCompressionUtility.Compress(package);
                    headers.Add(LABEL, typeof(CoreDSO).FullName);
                }
                else if (notifierObject is DataServiceObject)
                {
                    body = CoreCompressionUtility.CompressNonInterop(package);
                    headers.Add(LABEL, typeof(DataServiceObject).FullName);
                }
                else if (notifierObject is ObjectKey)
                {
                    body = CoreCompressionUtility.CompressNonInterop(package);
                    headers.Add(LABEL, typeof(ObjectKey).FullName);
                }
            }
            else if (package.GetType().FullName == typeof(VirtualMachineMessage).FullName)
            {
                body = CoreCompressionUtility.Compress(package);
                headers.Add(MESSAGETYPE, typeof(VirtualMachineMessage).FullName);
            }

            // Replaces any headers already on props.
            props.Headers = headers;

            return body;
        }

    }
}
