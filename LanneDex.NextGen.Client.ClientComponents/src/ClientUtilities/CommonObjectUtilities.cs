namespace LanneDex.NextGen.Client.ClientComponents.ClientUtilities
{
    using System;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Provides the Common Object Utilities
    /// </summary>
    public class CommonObjectUtilities
    {
        /// <summary>
        /// The _rand object
        /// </summary>
        [System.CLSCompliant(false)]
        public static RandomSized _randObject = new RandomSized(DateTime.Now.Millisecond);

        /// <summary>
        ///  Private Constructor to avoid creating an instance of this class.
        /// </summary>
        private CommonObjectUtilities()
        {
        }

        ///<summary>
        /// Generate random pin with specified digits.
        ///</summary>
        ///<param name="digits">Digits that pin want to have.</param>
        ///<returns>Generated pin.</returns>
        public static int generateRandomPIN(int digits)
        {
            // Ignores the seed passed to RandomSized; the value comes from the override below,
            // which uses the cryptographic source.
            return _randObject.Next(digits);
        }

        ///<summary>
        /// Generate unique random PIN with specified digits in current datastore.
        ///</summary>
        ///<param name="digits">Digits that pin want to have.</param>
        ///<param name="credentialId">Credential Id</param>
        ///<returns>Generated pin.</returns>
        public static int generateUniqueRandomPIN(int digits, int credentialId)
        {
            int returnValue = 0;
            bool isGenerated = false;
            // parameters[0] is overwritten with each encoded candidate PIN; parameters[1] excludes
            // the credential being edited, so its own current PIN does not count as a clash.
            object[] parameters = new object[2] { 0, credentialId };
            int repeatCount = 0;
            while (!isGenerated)
            {
                returnValue = generateRandomPIN(digits);
                string pinStr = returnValue.ToString();
                // A candidate whose text starts with '0' ends the loop at once and is returned as
                // is, with no uniqueness query.
                if (('0' == pinStr[0]))
                {
                    isGenerated = false;
                    break;
                }

                // The datastore holds PINs in encoded form, so the candidate must be encoded
                // before it can be compared.
                int encodedPin = SecurityObjectUtilities.encodePIN(returnValue, 0, true);

                parameters[0] = encodedPin;

                // Query only PIN and ObjectID fields.
                IDataServiceCollection col = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Credential), "PIN = ? and ObjectID != ?", parameters, null, CollectionOptions.NoData) as IDataServiceCollection;

                if (null != col)
                {
                    // No other credential uses this PIN, so the candidate is accepted.
                    if (0 == col.Count)
                    {
                        isGenerated = true;
                    }
                    else
                    {
                        // After more than 1000 clashes (the post-increment means 1002 tries), the
                        // loop gives up, returns 0 and tells the operator.
                        if (repeatCount++ > 1000)
                        {
                            isGenerated = true;
                            returnValue = 0;

                            string message = string.Format(CultureInfo.CurrentCulture, Resources.NoUniquePIN);
                            MessageBox.Show(message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // The collection is disposed on every path through the query, whether or not
                    // the PIN was accepted.
                    col.Dispose();
                }
                else
                {
                    // A null collection is treated as a lost connection: the loop stops, an error
                    // is shown, and the last candidate is returned unchecked.
                    isGenerated = true;

                    string message = string.Format(CultureInfo.CurrentCulture, Resources.NetworkError);
                    MessageBox.Show(message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return returnValue;
        }

        ///<summary>
        /// Check if need to show the object in the site map
        /// Only enabled Intrusion zone(not template) which cooresponding controller/BIM enabled should be shown
        ///</summary>
        ///<param name="key">the object key to check</param>
        ///<returns>True if Intrusion Zone is shown on iZone in Site Map context menu</returns>
        public static bool CheckIfShownOnIZContextMenu(ObjectKey key)
        {
            bool shownOnIZ = false;
            // An unknown key, or an object that is not an iStarIntrusionZone, is never shown.
            iStarIntrusionZone intrusionZone = ClientServerConnection.Instance.FindObject(key) as iStarIntrusionZone;

            if (null != intrusionZone)
            {
                // Templates, zones whose controller is disabled, and disabled zones are all
                // excluded; only a zone passing all three checks returns true.
                if (intrusionZone.Template)
                {
                    return shownOnIZ;
                }

                if (!IsControllerEnabled(intrusionZone.ControllerObjectKey))
                {
                    return shownOnIZ;
                }

                if (!intrusionZone.Enabled)
                {
                    return shownOnIZ;
                }

                shownOnIZ = true;
            }
            else
            {
                return shownOnIZ;
            }

            return shownOnIZ;
        }
  
        /// <summary>
        /// Checks if you should see the learnmodes or disable-operate-override menus for the clusternode otherwise.
        /// </summary>
        /// <param name="controllerObjectKey">controller object key</param>
        /// <returns>true if should see learnmode or disable-operate-override menus</returns>
        public static bool IsControllerEnabled(ObjectKey controllerObjectKey)
        {
            if (null == controllerObjectKey)
            {
                return false;
            }

            // iStar controllers also need their cluster to exist and be enabled. A controller that
            // cannot be found here still falls through to true.
            if (controllerObjectKey.ClassType == typeof(iStarController))
            {
                iStarController baseController = ClientServerConnection.Instance.FindObject(controllerObjectKey, false) as iStarController;
                if (null != baseController)
                {
                    Cluster cluster = ClientServerConnection.Instance.FindObject(baseController.ClusterKey, false) as Cluster;
                    if (null == cluster)
                    {
                        return false;
                    }

                    if (!(cluster.Enabled && baseController.Enabled))
                    {
                        return false;
                    }                    
                }
            }
            else if (controllerObjectKey.ClassType == typeof(ApcController))
            {
                ApcController baseController = ClientServerConnection.Instance.FindObject(controllerObjectKey, false) as ApcController;
                // For APC and ISC controllers, a missing object counts as enabled; only a found,
                // disabled controller returns false.
                if (null != baseController && !baseController.Enabled)
                {
                    return false;
                }
            }
            else if (controllerObjectKey.ClassType == typeof(ISCController))
            {
                ISCController baseController = ClientServerConnection.Instance.FindObject(controllerObjectKey, false) as ISCController;
                if (null != baseController && !baseController.Enabled)
                {
                    return false;
                }
            }
            else if (typeof(BaseController).IsAssignableFrom(controllerObjectKey.ClassType))
            {
                BaseController baseController = ClientServerConnection.Instance.FindObject(controllerObjectKey, false) as BaseController;
                if (null != baseController)
                {
                    return baseController.Enabled;
                }
            }

            // Unknown or unresolved controllers default to enabled.
            return true;
        }

        /// <summary>
        /// Checks if readerType supports Keypad properties
        /// </summary>
        /// <param name="typeToCheck">ReaderType to be checked</param>
        /// <returns>result</returns>
        public static bool SupportKeypad(ReaderTypes typeToCheck)
        {
            bool retValue = false;

            // Only these reader types report keypad support; every other value, including new enum
            // members, returns false.
            switch (typeToCheck)
            {
                case ReaderTypes.AddC600WiegandKP:
                case ReaderTypes.AddC706WiegandKP:
                case ReaderTypes.AddC708WiegandKP:
                case ReaderTypes.GenericP1Wiegand26:
                    retValue = true;
                    break;
                default:
                    retValue = false;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Check if the item should be shown in context menu or learn mode
        /// If the controller not exists or disabled, the item should not be shown
        /// No controller support learn mode for one item: new item, or child items, or children
        /// </summary>
        /// <param name="controllerClassType">the class type of the controller to check</param>
        /// <param name="controllerObjectID">the objectid of the controller to check</param>
        /// <returns>True is the item should be shown</returns>
        public static bool IsControllerEnabled(Type controllerClassType, int controllerObjectID)
        {
            if (null == controllerClassType)
            {
                return false;
            }

            // Same rules as the ObjectKey overload, but each controller is looked up by class and
            // ObjectID.
            string filter = "ObjectID = ?";
            if (controllerClassType == typeof(iStarController))
            {
                iStarController controller = ClientServerConnection.Instance.FindObject(typeof(iStarController), filter, new object[] { controllerObjectID }, false) as iStarController;
                if (null != controller)
                {
                    // A ClusterID of zero or less means no cluster, so such an iStar controller is
                    // never enabled.
                    if (controller.ClusterID <= 0)
                    {
                        return false;
                    }

                    Cluster cluster = ClientServerConnection.Instance.FindObject(controller.ClusterKey, false) as Cluster;
                    if (null == cluster)
                    {
                        return false;
                    }

                    if (!(cluster.Enabled && controller.Enabled))
                    {
                        return false;
                    }
                }
            }
            else if (controllerClassType == typeof(ApcController))
            {
                ApcController controller = ClientServerConnection.Instance.FindObject(typeof(ApcController), filter, new object[] { controllerObjectID }, false) as ApcController;
                if (null != controller && !controller.Enabled)
                {
                    return false;
                }
            }
            else if (controllerClassType == typeof(ISCController))
            {
                ISCController controller = ClientServerConnection.Instance.FindObject(typeof(ISCController), filter, new object[] { controllerObjectID }, false) as ISCController;
                if (null != controller && !controller.Enabled)
                {
                    return false;
                }
            }
            else if (typeof(BaseController).IsAssignableFrom(controllerClassType))
            {
                BaseController controller = ClientServerConnection.Instance.FindObject(controllerClassType, filter, new object[] { controllerObjectID }, false) as BaseController;
                if (null != controller)
                {
                    return controller.Enabled;
                }
            }

            return true;
        }

        /// <summary>
        /// Disables the entry for the given object if the operator doesn't support the sub panel type.
        /// </summary>
        /// <param name="rows">The data grid view rows containing the entries to disable</param>
        /// <param name="objectType">The object type that the partition must support for the operator to see the entry.</param>
        /// <param name="partitionID">The partitionID to check if the operator can do the type on.</param>
        /// <param name="columnIndex">Index of column</param>
        public static void InitializeConfigureColumn(DataGridViewRowCollection rows, Type objectType, int partitionID, int columnIndex)
        {
            // Without permission to create this object type in the partition, every cell in the
            // column is made read-only. With permission, cells are left unchanged rather than
            // reset to editable.
            if (!ClientComponentsManager.TheCurrentOperator.CanDoType(objectType.ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", partitionID))
            {
                foreach (DataGridViewRow row in rows)
                {
                    row.Cells[columnIndex].ReadOnly = true;
                }
            }

        }
        /// <summary>
        /// Check to enable or disable Cell
        /// </summary>
        /// <param name="objectType">The object type that the partition must support for the operator to see the entry.</param>
        /// <param name="partitionID">The partitionID to check if the operator can do the type on.</param>
        /// <returns>True or False</returns>
        public static bool InitializeAddAllButton(Type objectType, int partitionID)
        {
            // Uses the same permission check as InitializeConfigureColumn, returning the result
            // instead of changing the grid.
            if (!ClientComponentsManager.TheCurrentOperator.CanDoType(objectType.ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", partitionID))
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Retruns the PartitionID of the PartitionObject.
        /// </summary>
        /// <param name="dso"></param>
        /// <returns>the partition of the object.</returns>
        public static int GetPartitionOfDSO(IDataServiceObject dso)
        {
            // Objects without a PartitionID property are treated as partition 1.
            int partId = 1;
            if (dso.Property.Contains("PartitionID"))
            {
                // The direct cast throws if the stored value is not a boxed int.
                partId = (int)dso.Property["PartitionID"];
            }
            return partId;
        }

        /// <summary>
        ///  Method that returns if Door property should support ADM setting
        /// </summary>
        /// <param name="retValue"> default boolean value of Door property should support ADM setting</param>
        /// <param name="clientComponent"> Client Component </param>
        /// <returns> boolean value of Door property should support ADM setting</returns>
        public static bool DoorShouldSupportADM(bool retValue, IClientComponent clientComponent)
        {
            // retValue is passed through unchanged unless one of the selected doors rules ADM out;
            // a single such door is enough to return false.
            if (clientComponent.DataObjectKeys != null && clientComponent.DataObjectKeys.Count > 0)
            {
                foreach (ObjectKey key in clientComponent.DataObjectKeys)
                {
                    if (key.ClassType == typeof(iStarAperioDoor))
                    {
                        var door = ClientServerConnection.Instance.FindObject(key, false) as IDoor;
                        if (null != door)
                        {
                            // An Aperio door with any linked lock disables ADM.
                            if (door.DoorLockID > 0 && door.DoorLockObjectKey != null) // Wireless lock, not supported by ADM now.
                            {
                                retValue = false;
                                break;
                            }
                        }
                        // Aperio keys skip the iStarDoor check below.
                        continue;
                    }
                    if (key.ClassType == typeof(iStarDoor))
                    {
                        var door = ClientServerConnection.Instance.FindObject(key, false) as IDoor;
                        if (null != door)
                        {
                            // A plain iStar door disables ADM only when its lock output belongs to
                            // a PIM485 reader.
                            if (door.DoorLockID > 0 && door.DoorLockObjectKey != null)
                            {
                                var lockoutput = ClientServerConnection.Instance.FindObject(door.DoorLockObjectKey, false) as IOutput;
                                if (null != lockoutput && lockoutput.ParentClassType == typeof(iStarPIM485Reader))
                                {
                                    retValue = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return retValue;
        }

        ///<summary>
        /// Random generator functionality for specified digits
        ///</summary>
        public class RandomSized : System.Random
        {
            private static readonly RandomNumberGenerator SecureGenerator = RandomNumberGenerator.Create();

            public RandomSized(int seed)
                : base(seed)
            {
            }
            ///<summary>
            /// Overloading base Next function
            ///</summary>
            public override int Next(int digits)
            {
                // randomNumber is in [0, int.MaxValue - 1]. Math.Log10 of 0 is negative infinity,
                // so the digit count for a zero draw is not meaningful.
                int randomNumber = NextSecureValue();
                // Decimal digit count of randomNumber, e.g. 123456 gives Log10 of about 5.09, plus
                // 1, truncated to 6.
                int numberMaxLen = (int)(System.Math.Log10(randomNumber) + 1);

                int returnValue;
                // Too few digits: shift left by the missing digits and fill the low part with a
                // second draw. For example, digits 12 and 1234567890 (10 digits) gives
                // 123456789000 plus a value below 99, which exceeds the int range before the cast.
                if (digits > numberMaxLen)
                {
                    returnValue = (int)(randomNumber * System.Math.Pow(10, digits - numberMaxLen))
                        + NextSecureValue() % ((int)(System.Math.Pow(10, digits - numberMaxLen)) - 1);
                }
                else if (digits == numberMaxLen)
                {
                    returnValue = randomNumber;
                }
                else
                {
                    // Too many digits: keep the leading ones, e.g. digits 4 and 1234567890 gives
                    // 1234567890 / 10^6 = 1234.
                    returnValue = (int)(randomNumber / System.Math.Pow(10, numberMaxLen - digits));
                }
                return returnValue;
            }

            ///<summary>
            /// Returns a non-negative random value below Int32.MaxValue from a cryptographic source.
            ///</summary>
            private static int NextSecureValue()
            {
                // Four bytes from the cryptographic generator, read as an unsigned 32-bit value
                // and reduced modulo int.MaxValue so the result fits a non-negative int.
                byte[] buffer = new byte[4];
                // The lock serializes calls on the single shared generator instance.
                lock (SecureGenerator)
                {
                    SecureGenerator.GetBytes(buffer);
                }
                return (int)(BitConverter.ToUInt32(buffer, 0) % int.MaxValue);
            }
        }
    }
}
