/*
 * WCF calls ApplyClientBehavior when it builds a proxy and ApplyDispatchBehavior when it builds a
 * service dispatcher. Both calls swap the operation's serializer behaviour for the nested
 * subclass, whose CreateSerializer returns a NetDataContractSerializer. The same swap runs on both
 * ends, so each end reads the type-annotated XML the other writes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Marks an operation of a service or callback contract so that its messages are written with the
    /// <see cref="NetDataContractSerializer"/>, which carries the CLR type of each value, instead of the
    /// <see cref="DataContractSerializer"/>: object[] arguments and ServerResult values then travel with
    /// their own types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class NetDataContractFormatAttribute : Attribute, IOperationBehavior
    {
        /// <summary>
        /// No binding parameters are needed, and no validation.
        /// </summary>
        public void AddBindingParameters(OperationDescription description, BindingParameterCollection parameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription description, ClientOperation proxy)
        {
            ReplaceDataContractSerializerOperationBehavior(description);
        }

        public void ApplyDispatchBehavior(OperationDescription description, DispatchOperation dispatch)
        {
            ReplaceDataContractSerializerOperationBehavior(description);
        }

        public void Validate(OperationDescription description)
        {
        }

        /// <summary>
        /// Find also matches subclasses, so running this twice removes the earlier replacement
        /// instead of stacking a second one. The new behaviour is added even when no serializer
        /// behaviour was present.
        /// </summary>
        private static void ReplaceDataContractSerializerOperationBehavior(OperationDescription description)
        {
            DataContractSerializerOperationBehavior dcs = description.Behaviors.Find<DataContractSerializerOperationBehavior>();
            if (dcs != null)
            {
                description.Behaviors.Remove(dcs);
            }
            description.Behaviors.Add(new NetDataContractSerializerOperationBehavior(description));
        }

        private class NetDataContractSerializerOperationBehavior : DataContractSerializerOperationBehavior
        {
            public NetDataContractSerializerOperationBehavior(OperationDescription operationDescription)
                : base(operationDescription)
            {
            }

            /// <summary>
            /// The element name and namespace are kept. The declared type and known types are
            /// ignored, because the serializer writes each value's CLR type into the XML itself.
            /// </summary>
            public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
            {
                return new NetDataContractSerializer(name, ns);
            }

            public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
            {
                return new NetDataContractSerializer(name, ns);
            }
        }
    }
}
