/*
 * Provides a journal message type that builds a default query with a message-type criterion. It
 * also reports, by reflection, whether a given type overrides that builder.
 * MessageTypeQueryExpression keeps a static instance of it for looking up message types by name.
 */
using System;
using System.Reflection;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared.Properties;

namespace LanneDex.CrossFire.Common.Shared
{
    public class JournalLogTypeBase : NextGenMessageTypeBase, IJournalMessage
    {
        public JournalLogTypeBase()
            : base(typeof(JournalLogTypeBase))
        {
        }
        
        /// <summary>
        /// Gives the information about whether message type is modified or default implementation.
        /// </summary>
        /// <returns>
        /// true if message type is modified.
        /// false if message type is default implementation.
        /// </returns>
        public static bool IsMessageTypeCustomized(Type messageType)
        {
            // NonPublic|Instance binding finds the protected override. A null type yields null
            // here.
            MethodInfo overriddenMethod = messageType != null ? messageType.GetMethod("CreateDefaultExpression", BindingFlags.NonPublic | BindingFlags.Instance) : null;
            // The type must be a strict subclass of JournalLogTypeBase. A subclass without its own
            // override gets the declaration from JournalLogTypeBase and returns false.
            return messageType != null && messageType.IsSubclassOf(typeof(JournalLogTypeBase)) && overriddenMethod != null && overriddenMethod.DeclaringType != typeof(JournalLogTypeBase);
        }

        protected override void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
            // Runs the base builder first, so any base criteria come before the message-type
            // criterion.
            base.CreateDefaultExpression(expression);
            expression.AddCriteria(new MessageTypeQueryCriteria(MessageTypeQueryExpression.MessageTypeFieldName, Resources.MessageTypeQuery_MessageType, "LanneDex.CrossFire.Common.Objects.MessageTypeCustomizedRuntimeEnum", QueryOperator.Equals, "LanneDex.CrossFire.Client.ClientComponents.Query.EnumEditorAdapter"));            
        }

        /// <summary>
        /// Adds an ObjectIdentity criterion testing for a Guid in a list. The default builder never
        /// calls this.
        /// </summary>
        protected void AppendObjectExpression(MessageTypeQueryExpression expression)
        {
            expression.AddCriteria(new MessageTypeQueryCriteria(MessageTypeQueryExpression.ObjectFieldName,
                Resources.MessageTypeQuery_Objects, typeof(Guid).FullName, QueryOperator.ValueInList, "LanneDex.CrossFire.Client.ClientComponents.Query.GuidEditorAdapter"));
        }
    }
}
