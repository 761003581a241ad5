/*
 * Base class for serializable server commands that run on behalf of an operator, who is identified
 * by a numeric id. Only the operator id and the configuration type are data members, so the
 * partition service is created again on first use after deserialization. Derived commands call
 * Execute first, which puts the owner's Windows identity on the current thread before their own
 * work. OperatorName uses the owner's object name when an id is set, then the client's operator
 * name, then the partition service's current operator.
 */
using System.Runtime.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Security.Principal;
using System.Threading;

namespace LanneDex.CrossFire.Common.Actions
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Actions")]
    public abstract class PrivilegedCommand : IPrivilegedAction
    {
        /// <summary>
        /// This is not a data member, so it is null after deserialization until GetPartitionService
        /// fills it.
        /// </summary>
        private IPartitionService _partitionService;

        [DataMember]
        private int _operatorId;
        [DataMember]
        private string _configurationType;

        public string OperatorName
        {
            get
            {
                string operatorName = ClientServerConnection.Instance.ClientInfo.OperatorName;

                // Example: with OperatorId 12, the client's name is ignored and operator 12's name
                // is resolved through the partition service.
                if (this.OperatorId > 0)
                {
                    var op = this.GetOwner();
                    operatorName = this.GetPartitionService().GetObjectName(op);
                }
                else if (string.IsNullOrEmpty(operatorName))
                {
                    //use server account
                    IOperator op = this.GetPartitionService().CurrentOperator;
                    operatorName = this.GetPartitionService().GetObjectName(op);
                }
                return operatorName;
            }
        }

        protected IOperator GetOwner()
        {
            // The as-cast yields null when the lookup returns something that is not an IOperator,
            // and Execute checks for that.
            return ClientServerConnection.Instance.FindObject(typeof(IOperator), this.OperatorId) as IOperator;
        }

        protected ObjectKey GetOwnerKey()
        {
            // Builds the key from the id alone, without fetching the operator.
            return new ObjectKey(typeof(IOperator), this.OperatorId);
        }

        protected IPartitionService GetPartitionService()
        {
            // The service is created on the first call and reused after that; if the as-cast gives
            // null, the next call tries again.
            if (this._partitionService == null)
            {
                this._partitionService = ClientServerConnection.Instance.CreateObject(typeof(IPartitionService)) as IPartitionService;
            }
            return this._partitionService;
        }

        public int OperatorId
        {
            get { return this._operatorId; }
            set { this._operatorId = value; }
        }

        public virtual void Execute()
        {
            IOperator owner = this.GetOwner();
            if (owner != null)
            {
                // The roles argument is null, so the principal carries only the owner's Windows
                // account name. When no owner is found, the thread principal is left unchanged.
                Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(owner.WindowsPrincipal), null);
            }
        }

        public virtual string ConfigurationType
        {
            get
            {
                return this._configurationType;
            }
            set
            {
                this._configurationType = value;
            }
        }
    }
}
