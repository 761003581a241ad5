/*
 * A serializable data-service exception that keeps the ObservableCollectionCriteria given to its
 * constructor for handlers to read.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    [Serializable]
    public class AmbiguityException : DataServiceException
    {
        public AmbiguityException(ObservableCollectionCriteria criteria)
        {            
            Criteria = criteria;
        }

        /// <summary>
        /// Public setter: handlers can replace the criteria after construction.
        /// </summary>
        public ObservableCollectionCriteria Criteria { get; set; }
    }
}
