using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    [CLSCompliant(false)]
    [ServiceContract]
    public interface ICrossDomainPolicyResponder
    {
        
        //ServiceContract designed for the Silverlight and Flash Cross Domain protocols
        //A Silverlight and/or Flash client will request an XML policy upon establishing a down-stream connection

        //Note that while OperationContract is not necessary
        //since this contract is HTTP only, it is helpful for
        //explicitly exposing the contract operations

        [OperationContract]
        [WebGet(UriTemplate = "/clientaccesspolicy.xml")]
        Stream GetSilverlightPolicy();

        /// <summary>
        /// Clients fetch these exact root paths. Renaming either UriTemplate makes the policy
        /// unreachable.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/crossdomain.xml")]
        Stream GetFlashPolicy();
    }
}
