namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
  using System.Collections.Generic;
  using LanneDex.CrossFire.Common.Core;

  /// <summary>
  /// This class describes a given cause lists configuration.
  /// </summary>
  /// 
  public class CauseListDescriptor
  {
    /// <summary>
    /// Constructor of the CauseList descriptor containing the basic information needed for a cause list to display.
    /// </summary>
    /// <param name="name">The name of the cause list</param>
    /// <param name="property">The name of the property to be displayed in a cause list</param>
    /// <param name="objectKey">The <see cref="ObjectKey">ObjectKey</see> if the object that this descriptor belongs to</param>
    /// <param name="manualActions">The ManualActions available to the cause list</param>
    /// <param name="isAvail">is the caue liste available</param>
    public CauseListDescriptor(string name, string property, ObjectKey objectKey, ManualActionExecutor[] manualActions, bool isAvail)
    {
      this.CauseListName = name;
      this.CauseProperty = property;
      // The array is kept as passed, not copied, so changes the caller makes to it later show
      // through CauseListManualActions.
      this.CauseListManualActions = manualActions;
      this.CauseListObjectKey = objectKey;
      // Available only when the caller allows it and the key's first value, cast to int, is
      // positive; a null key, null Values or empty Values all give false instead of throwing, so
      // later code can read Values[0] without its own checks.
      this.CauseListAvailable = isAvail && objectKey != null && objectKey.Values != null && objectKey.Values.Length > 0 && (int) objectKey.Values[0] > 0;

    }

    /// <summary>
    /// Gets the name of the cause list descriptor
    /// </summary>
    public string CauseListName
    {
      get;
      private set;
    }
    
    /// <summary>
    /// Gets the property witch cause lists will be accessed by the cause list descriptor
    /// </summary>
    public string CauseProperty
    {
      get;
      private set;
    }

    /// <summary>
    /// Gets the manual actions used within the cause list
    /// </summary>
    public IEnumerable<ManualActionExecutor> CauseListManualActions
    {
      get;
      private set;
    }

    /// <summary>
    /// Gets the object key of the object connected with the cause list
    /// </summary>
    public ObjectKey CauseListObjectKey
    {
      get;
      private set;
    }

    /// <summary>
    /// Determines whether the cause list is available.
    /// </summary>
    public bool CauseListAvailable
    {
      get;
      private set;
    }

  }
}
