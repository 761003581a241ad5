using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared.Properties;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>The message type base implementation.</summary>
    public class NextGenMessageTypeBase : MessageTypeBase, IActivityMessageType
    {
        /// <summary>SecondaryObjectMaintenanceMode tag</summary>
        public const string TAG_SecondaryObjectMaintenanceMode = "SecondaryObjectMaintenanceMode";

        /// <summary>PrimaryObjectMaintenanceMode tag</summary>
        public const string TAG_PrimaryObjectMaintenanceMode = "PrimaryObjectMaintenanceMode";

        /// <summary>On value</summary>
        public const string VALUE_On = "On";

        /// <summary>
        /// Creates a new instance of NextGenMessageTypeBase class.
        /// </summary>
        /// <param name="t">The derived class instance type</param>
        public NextGenMessageTypeBase(Type t)
            : base(t)
        {
        }

        /// <summary>
        /// Creates a new instance of NextGenMessageTypeBase class.
        /// </summary>
        public NextGenMessageTypeBase()
        {
        }

        /// <summary>
        /// Gets a message type specific default MessageTypeQueryExpression.
        /// </summary>
        public MessageTypeQueryExpression DefaultExpression
        {
            // Builds a fresh expression on every read, so callers may change it without affecting
            // later reads.
            get
            {
                MessageTypeQueryExpression expression = new MessageTypeQueryExpression();
                // Subclasses add criteria by overriding CreateDefaultExpression. The base adds
                // none, so the expression stays empty unless it is overridden.
                CreateDefaultExpression(expression);
                return expression;
            }
        }

        /// <summary>
        /// Create message type specific default MessageTypeQueryExpression.
        /// </summary>
        protected virtual void CreateDefaultExpression(MessageTypeQueryExpression expression)
        {
        }
    }
}
