using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ObjectMonitors
{
  /// <summary>
  /// Contains information about an object.
  /// </summary>
  public sealed class ObjectInfo : SimplePropertyBag
  {
    #region Constructors (3)

    /// <summary>
    /// Initializes a new instance of the <see cref="ObjectInfo"/> class.
    /// </summary>
    /// <param name="dataObj">The object.</param>
    /// <param name="clientComponents">The components.</param>
    /// <param name="extendedProperties">The extended properties.</param>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    internal ObjectInfo(IDataServiceObject dataObj,
                        ClientComponentCache clientComponents,
                        SimplePropertyBag extendedProperties = null)
      : this(clientComponents, extendedProperties)
    {
      this.ObjectKey.Value = new ObjectKey(dataObj.ObjectKey);
      // Type info is cached per type name, so every ObjectInfo of one type shares it; the value
      // buffer, however, is per instance.
      this.objTypeInfo = ObjectTypeInfo.GetTypeInfo(dataObj.GetType().FullName);
      this.valueBuffer = this.objTypeInfo.CreateValueBuffer();
      this.CopyFromObject(dataObj);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ObjectInfo"/> class.
    /// </summary>
    /// <param name="obj">The object.</param>
    /// <param name="components">The components.</param>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    internal ObjectInfo(CoreDSO dataObj,
                        ClientComponentCache clientComponents,
                        SimplePropertyBag extendedProperties = null)
      : this(clientComponents, extendedProperties)
    {
      this.ObjectKey.Value = new ObjectKey(dataObj.ObjectIdentifier);
      this.objTypeInfo = ObjectTypeInfo.GetTypeInfo(dataObj.TypeFullName);
      this.valueBuffer = this.objTypeInfo.CreateValueBuffer();
      this.CopyFromObject(dataObj);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ObjectInfo"/> class with default values.
    /// </summary>
    /// <param name="clientComponents">The client component cache.</param>
    /// <param name="extendedProperties">Optional properties that are copied into this object.</param>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    private ObjectInfo(ClientComponentCache clientComponents, 
                       SimplePropertyBag extendedProperties = null)
    {
      // Sentinel defaults: -1 for partition, priority and object state means not set; the state is
      // filled in later by UpdateState.
      ObjectKey.Value = null;
      Name.Value = "";
      Description.Value = "";
      ApplicationServer.Value = null;
      RoutingPartitionID.Value = -1;
      Enabled.Value = true;
      Priority.Value = -1;
      StateCode.Value = "";
      ObjectState.Value = -1;
      IsNew = true;
      IsDeleted.Value = false;
      CreationTimestamp = DateTime.Now;
      _clientComponents = clientComponents;

      if (extendedProperties != null)
      {
        foreach (var extendedProperty in extendedProperties.AllProperties)
        {
					// Extended properties are copied after the defaults, so they may override
					// them.
					this[extendedProperty] = extendedProperties[extendedProperty];
        }
      }
    }

		#endregion Constructors

		#region Properties (17)
		public IPropertyValue<ObjectKey> ObjectKey
    {
      get { return GetValue<ObjectKey>("ObjectKey"); }
    }
    public IPropertyValue<string> Name
    {
      get { return GetValue<string>("Name"); }
    }
    public IPropertyValue<string> Description
    {
      get { return GetValue<string>("Description"); }
    }
    public IPropertyValue<string> ApplicationServer
    {
      get { return GetValue<string>("ApplicationServer"); }
    }
    public IPropertyValue<int> RoutingPartitionID
    {
      get { return GetValue<int>("RoutingPartitionID"); }
    }
    public IPropertyValue<bool> Enabled
    {
      get { return GetValue<bool>("Enabled"); }
    }
    public IPropertyValue<int> Priority
    {
      get { return GetValue<int>("Priority"); }
    }
    public IPropertyValue<string> StateCode
    {
      get { return GetValue<string>("StateCode"); }
    }
    public IPropertyValue<int> ObjectState
    {
      get { return GetValue<int>("ObjectState"); }
    }
    public bool IsNew { get; set; }
    public IPropertyValue<bool> IsDeleted
    {
      get { return GetValue<bool>("IsDeleted"); }
    }
    public int MessageCount { get; private set; }
    public DateTime CreationTimestamp { get; private set; }
    public DateTime LastMessageTimestamp { get; private set; }
    public Image StateImage
    {
      get
      {
        // Enabled objects prefer the state-code image; disabled ones, or those without one, fall
        // back to the monitor image, and finally to the generic disabled icon.
        var result = this.Enabled.Value ? this.GetStateImage() : this.GetMonitorImage();
        if (result == null)
          result = this.GetMonitorImage();
        if (result == null && !this.Enabled.Value)
					result = LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.State_GenericDisabled_256;

        return result;
      }
    }
    #endregion Properties 

    #region Methods (17)

    // Protected Methods (2) 

    /// <summary>
    /// Copies from object.
    /// </summary>
    /// <param name="obj">The object.</param>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public override void CopyFromObject(CoreDSO dataObj)
    {
      object monitorState = null;

      if (this.objTypeInfo.IsValid)
      {
        monitorState = objTypeInfo.GetMonitorState(dataObj, valueBuffer);
      }

      // The monitor state is recorded in the key's tag before the base copy runs.
      this.SetMonitorState(monitorState);
      
      this.ApplicationServer.Value = dataObj.ApplicationServer;

      base.CopyFromObject(dataObj);

    }

    /// <summary>
    /// Copies from object.
    /// </summary>
    /// <param name="obj">The object.</param>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public override void CopyFromObject(IDataServiceObject dataObj)
		{
			object monitorState = null;

			if (this.objTypeInfo.IsValid)
			{
				monitorState = objTypeInfo.GetMonitorState(dataObj);
			}

			this.ApplicationServer.Value = dataObj.ObjectKey.ApplicationServer;
			base.CopyFromObject(dataObj);
			// Here the state is set after the base copy and then UpdateState refreshes
			// ObjectState, unlike the CoreDSO overload.
			this.SetMonitorState(monitorState);
			this.UpdateState();

		}
		/// <summary>
		/// Copies from notification.
		/// </summary>
		/// <param name="args">The args.</param>
		/// <remarks>
		/// <para>Documentation Status: Completed.</para>
		/// </remarks>
		public override void CopyFromNotification(ObjectChangedEventArgs args)
    {
      object monitorState = this.objTypeInfo.GetMonitorState(args, valueBuffer);
      this.SetMonitorState(monitorState);

      base.CopyFromNotification(args);
    }

    /// <summary>
    /// Updates the state.
    /// </summary>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    protected override void UpdateState()
    {
      string monitorStateProperty = this.objTypeInfo.MonitorStateProperty;

      int monitorStatePropertyValue = -1;
      int prev = ObjectState.Value;

      if (ObjectKey.Value.ContainsProperty<int>(monitorStateProperty))
      {
        monitorStatePropertyValue = ObjectKey.Value.GetTagProperty<int>(monitorStateProperty);
      }

      // A disabled object with a known state shows as DisabledObject; an unknown state (-1) is
      // kept as it is.
      if (!Enabled.Value && monitorStatePropertyValue >= 0)
      {
        ObjectState.Value = (int)CommonImageState.Disabled; // -2
      }
      else
      {
        ObjectState.Value = monitorStatePropertyValue;
      }

      // Only a real change in state updates LastMessageTimestamp.
      if (prev != ObjectState.Value)
        OnModified();
    }
    
    // Public Methods (7) 

    /// <summary>
    /// Clears the image cache.
    /// </summary>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    internal void ClearImageCache()
    {
      _monitorImages.Clear();
      _stateImages.Clear();
    }
		/// <summary>
		/// Sets the message.
		/// </summary>
		/// <param name="messageInfo">The message info.</param>
		/// <remarks>
		/// <para>Documentation Status: Completed.</para>
		/// </remarks>
		internal void AttachMessageInfo(MessageInfo messageInfo, MessageProxyEventArgs args)
		{
			// A message already bound to an ObjectInfo, this one included, is not counted again.
			if (messageInfo.RelatedObject == null)
			{ // Only add if the message wasn't previously assigned to this ObjectInfo
			  // so that double counting doesn't occur.
				messageInfo.RelatedObject = this;
				MessageCount++;

				if (args != null)
				{
					this.StateCode.Value = args.StateCode;
					this.SetMonitorState(args.MonitorState);
					this.UpdateState();
				}

				messageInfo.StateImage = this.StateImage;
			}
		}

		/// <summary>
		/// Detaches the message info.
		/// </summary>
		/// <param name="messageInfo">The message info.</param>
		/// <remarks>
		/// <para>Documentation Status: Completed.</para>
		/// </remarks>
		internal void DetachMessageInfo(MessageInfo messageInfo)
    {
      // Decrements only for messages bound to this object; the message's RelatedObject is left
      // unchanged.
      if (messageInfo.RelatedObject == this)
      {
        MessageCount--;
      }
    }

    /// <summary>
    /// Sets the monitor state.
    /// </summary>
    /// <param name="monitorState">State of the monitor.</param>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    internal void SetMonitorState(object monitorState)
    {
      // Negative ints and enums are ignored, except CommonImageState values, which may be
      // negative, such as ClientOffline; null leaves the previous tag in place.
      if (monitorState != null && (((monitorState is int || monitorState.GetType().IsEnum) && (int)monitorState >= 0) || monitorState is CommonImageState))
      {
        ObjectKey.Value.Tag[objTypeInfo.MonitorStateProperty] = (int)monitorState;
      }
    }

    /// <summary>
    /// Sets the state to Offline.
    /// </summary>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    internal void SetOffline()
    {
      this.StateCode.Value = "";
      this.SetMonitorState(CommonImageState.Offline);
      this.ObjectState.Value = (int)CommonImageState.Offline;
    }
    // Private Methods (3) 

    /// <summary>
    /// Gets the state image.
    /// </summary>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    private Image GetStateImage()
    {
      Image image = null;
      if (!string.IsNullOrEmpty(this.StateCode.Value))
      {
        // A null image is cached too, so a missing component or image is not looked up again for
        // the same state code.
        if (!_stateImages.TryGetValue(StateCode.Value, out image))
        {
          var component = _clientComponents.GetClientComponent(this.ObjectKey.Value.ClassType);
          if (component != null)
          {
            image = component.StateImage(StateCode.Value);
          }

          _stateImages.Add(StateCode.Value, image);
        }
      }
      
      return image;
    }

    /// <summary>
    /// Gets the monitor image.
    /// </summary>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    private Image GetMonitorImage()
    {
			Image image;

			if (!_monitorImages.TryGetValue(this.ObjectState.Value, out image))
			{
				var component = _clientComponents.GetClientComponent(this.ObjectKey.Value.ClassType);
				if (component != null)
				{
					// The component's DataObjectKeys is shared, so adding this key, drawing and
					// clearing happen under one lock to keep other callers' keys out.
					lock (component)
					{
						component.DataObjectKeys.Add(this.ObjectKey.Value);

						image = component.StateImage(this.ObjectState.Value, false);

						component.DataObjectKeys.Clear();
					}

					// Unlike state images, nothing is cached when no component is found, so the
					// lookup is retried next time.
					_monitorImages.Add(this.ObjectState.Value, image);
				}
			}
      
      return image;
    }
    /// <summary>
    /// Occurs when modified.
    /// </summary>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    private void OnModified()
    {
      LastMessageTimestamp = DateTime.Now;
    }
    #endregion Methods

    #region Fields (3)

    private ClientComponentCache _clientComponents;
    Dictionary<string, Image> _stateImages = new Dictionary<string, Image>();
    Dictionary<int, Image> _monitorImages = new Dictionary<int, Image>();
    object valueBuffer;
    ObjectTypeInfo objTypeInfo;
    #endregion Fields 
  }
}
