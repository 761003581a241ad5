namespace LanneDex.CrossFire.Common.DataServiceLayer
{
   /// <summary>
   /// Contracts for checking that changes and deletions have reached the target databases before
   /// synchronizing. Both methods take a verification object and return that same object filled
   /// with results, so callers should read counts and details from the returned value.
   /// </summary>
   public interface ISynchronizationServices
   {
      /// <summary>
      /// Waits for all remote changes to be downloaded to a particular database.  This is required
      /// so that conflict tests can be done properly.  Also, since the conflict publisher operates asynchronously, 
      /// this method ensures that conflicts are generated and visible FROM the specified databases BEFORE
      /// synchronizing.
      /// </summary>
      /// <param name="verify">The verification options</param>
      /// <returns>The same verification object, but now containing remote change application counts.</returns>
      SynchronizationVerification CallVerifySynchronization(SynchronizationVerification verify);

      /// <summary>
      /// Verifies that a particular item has been deleted in one or more databases.
      /// </summary>
      /// <param name="verify">The verification options</param>
      /// <returns>The same verification object, but now containing verification details.</returns>
      SynchronizationVerification VerifyDeleted(SynchronizationVerification verify);
   }
}
