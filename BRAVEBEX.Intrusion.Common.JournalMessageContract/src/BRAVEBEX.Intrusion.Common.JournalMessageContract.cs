/*
 * Declares the contract for journaling intrusion messages. Attributes tag a class or struct with a
 * message type name and with format names. Interfaces let a recipient pass an IJournalHelper to a
 * contract's JournalMessage method. The helper carries the message's format parameters, notifier
 * objects, time, forwarding flag and persistence option.
 */
using System;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.Core;

namespace BRAVEBEX.Intrusion.Common.JournalMessageContract
{
    /// <summary>
    /// AllowMultiple is left at its default of false, so a type carries at most one message type
    /// name. Inherited also keeps its default of true, so derived types see the base type's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class MessageTypeAttribute : Attribute
    {
        public string name;
        public MessageTypeAttribute(string name)
        {
            this.name = name;
        }
    }

    /// <summary>
    /// AllowMultiple lets one type declare several format names, and Inherited = false keeps them
    /// off derived types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    public class MessageFormatAttribute : Attribute
    {
        public string name;
        public MessageFormatAttribute(string name)
        {
            this.name = name;
        }
    }

    public enum ContractType
    {
        victor,
        CCure
    }

    /// <summary>
    /// Interface for intrusion 
    /// </summary>
    public interface IJournalContract
    {
        /// <summary>
        /// JournalMessage is the method called by the Generic Journal Recipiant
        /// </summary>
        /// <param name="journalHelper">an instance of the JournalHelperClass</param>
        void JournalMessage(IJournalHelper journalHelper);
    }

    public interface IJournalHelper
    {
        List<object> MsgFormatParameters { get; }
        bool UseObjectListOnly { get; }
        Dictionary<string, object> MsgFormatParameterDictionary { get; set; }
        List<INotifier> MessageObjects { get; set; }

        string MessageTypeProperty { get; }
        string MessageFormatProperty { get; }
        DateTime MessageTime { get; }

        bool NoForward { get; set; }

        PersistMessage MsgPersistOption { get; }

        Dictionary<ContractType, List<INotifier>> ContractSpecificObjects { get; }
    }

    public interface IJournalMessageContract
    {
        void JournalMessage(IJournalHelper journalHelper);
        ContractType MessageContractType { get; }

        string MessageType();
    }

    public enum PersistMessage
    {
        NONE,
        MONITORSTATION,
        DATABASE,
        NotPersistNotMonitor
    }
}
