using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    public partial class CrossfireWebUtility
    {

        /// <summary>
        /// Method used to test argument passing to WCF Web API
        /// </summary>
        /// <param name="stringArrayArgument"></param>
        /// <param name="intArgument"></param>
        /// <param name="intArrayArgument"></param>
        /// <param name="dsoArgument"></param>
        /// <param name="dsoArrayArgument"></param>
        /// <returns></returns>
        public object WebUtilityTestMethod(string[] stringArrayArgument, int intArgument, int[] intArrayArgument, CoreDSO dsoArgument, CoreDSO[] dsoArrayArgument)
        {
            try
            {
                object[] wheel = new object[] { stringArrayArgument, intArgument, intArrayArgument, dsoArgument, dsoArrayArgument };
                object[] typeNames = new object[] { stringArrayArgument.GetType().Name, intArgument.GetType().Name, intArrayArgument.GetType().Name, dsoArgument.GetType().Name, dsoArrayArgument.GetType().Name };
                return new object[] { "WebUtilityTestMethod", wheel, typeNames };
            }
            catch (Exception e)
            {
                return "WebUtilityTestMethod failed :-(  " + e.Message;
            }
        }

        /// <summary>
        /// Used to test the Web API reads input argument correctly
        /// </summary>
        /// <param name="id">The object identifer of the object to find</param>
        /// <param name="loadAggregateCollection">flag to indicate that aggregate collections should be returned</param>
        /// <returns>Will return service result with container of the object and the container of the object.</returns>
        public ServerResult WebUtilityFindObject(LanneDex.CrossFire.Common.Core.ObjectIdentifier id, bool loadAggregateCollection)
        {
            ServerResult returnResult = (EnhancedDataAccess.Instance).FindObject(id, loadAggregateCollection);

            return returnResult;
        }


        /// <summary>
        /// Used to test the Web API calling a method with no arguments
        /// </summary>
        /// <returns>Returns OK</returns>
        public string WebUtilityTestNoArgs()
        {
            return "OK";
        }


        /// <summary>
        /// Used to test the Web API reads input argument correctly
        /// </summary>
        /// <param name="dsoToPersist">A CoreDSO object that should eb persisted</param>
        /// <returns>Will return object persisted if succeeded.</returns>
        public ServerResult WebUtilityTestPersistObject(CoreDSO dsoToPersist)
        {
            return (EnhancedDataAccess.Instance).PersistObject(dsoToPersist);
        }
    }
}
