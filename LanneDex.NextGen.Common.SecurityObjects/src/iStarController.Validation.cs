using System;
using System.Text.RegularExpressions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The checks that Validate runs: the ones every model shares, then one method per model
    // family. Each check says what it rests on: a message of this part's resources, a constant or
    // comment of the iStarController pieces, a sibling validator, or the edit screen's own rule.
    public partial class iStarController
    {
        // Shared by every model: the cluster reference, the primary Ethernet port and the PCMCIA card.
        private void CommonValidation()
        {
            ValidateClusterReference();
            ValidatePrimaryAddress();
            ValidatePCMCIA();
        }

        // EX (the plain iStar: a new controller, or an eX or Edge of an unencrypted cluster),
        // UltraLE, CX (the Classic), PX (the Pro) and the eX's own type.
        private void ValidateOriginaliStarTypes(IDataServiceObject currentOperator)
        {
            ValidateOSIMACAddress();

            // CannotSetPropertyforIstarEX: the eX has one Ethernet port; the eX/Edge edit screen
            // keeps the second port's address only for the Edge and clears it for the eX. An eX is
            // the controller that the eX screen gives its own type (iStarReXplus); the plain iStar
            // type, which it shares with the Edge and which a new controller starts with, does not
            // tell the two apart.
            if (ControllerType == ControllerTypes.iStarReXplus && (UseDHCP2 || !string.IsNullOrEmpty(IPAddress2)))
            {
                ThrowValidationFailed("CannotSetPropertyforIstarEX");
            }

            ValidatePartitionChange(currentOperator);
        }

        // The Edge, and the Ultra in both its types (iStarUltra, EDGEE): the second Ethernet port
        // and the IP ACM offline-mode settings of the Ultra edit screen.
        private void ValidateIstarUltra(IDataServiceObject currentOperator)
        {
            ValidateOSIMACAddress();
            ValidateSecondAddress();
            ValidateOfflineModeSettings();
            ValidatePartitionChange(currentOperator);
        }

        // EDGEV and EDGEEV (the Video's two types): the video edit screen is the Ultra screen with a
        // MAC of any maker and no new controller under an ECC certificate strength.
        private void ValidateIstarVideo(IDataServiceObject currentOperator)
        {
            ValidateVideoMACAddress();
            ValidateVideoEncryption();
            ValidateSecondAddress();
            ValidateOfflineModeSettings();
            ValidatePartitionChange(currentOperator);
        }

        // ULE and DX (the Ultra Lite's two types): nothing in the code names a rule of their own, so
        // they get the checks every OSI controller has: the OSI MAC address and the operator's right
        // to a partition change.
        private void ValidateiStarUltraLite(IDataServiceObject currentOperator)
        {
            ValidateOSIMACAddress();
            ValidatePartitionChange(currentOperator);
        }

        // ClusterID 0 is no cluster (Cluster returns null for it); a negative ID is a bad cluster
        // id (Cluster getter, ControlIntegerRangeValidation(1, ...)) and gives
        // InvalidClusterOrController; a positive ID that finds no cluster gives ClusterNotFound.
        private void ValidateClusterReference()
        {
            if (ClusterID < 0)
            {
                ThrowValidationFailed("InvalidClusterOrController");
            }
            if (ClusterID > 0 && Cluster == null)
            {
                ThrowValidationFailed("ClusterNotFound");
            }
        }

        // The primary port, as iStarUltraIPACMBoard.ValidateIPAddress checks its own and as the
        // controller edit screen does for every model: DHCP and an address exclude each other;
        // an enabled controller without DHCP needs a well-formed address that no other device uses.
        private void ValidatePrimaryAddress()
        {
            bool hasIPAddress = !string.IsNullOrEmpty(IPAddress);
            if (UseDHCP && hasIPAddress)
            {
                ThrowValidationFailed("NoDHCPAndIPAddress");
            }
            if (!Enabled || UseDHCP)
            {
                return;
            }
            if (!hasIPAddress)
            {
                ThrowValidationFailed("MustSpecifyDHCPOrIPAddress");
            }
            if (!Validation.VerifyIPAddress(IPAddress))
            {
                ThrowValidationFailed("IPAddressNotValid");
            }
            if (!Validation.VerifyIPAddressUnique(IPAddress, ObjectID))
            {
                ThrowValidationFailed("IPAddressNotUnique");
            }
        }

        // NoPCMCIAAndIPAddress: a PCMCIA address or PCMCIA DHCP without an installed card (the
        // cluster screen's PCMCIA Ethernet needs an installed card). InvalidPCMCIA: an enabled
        // controller's installed card without DHCP needs a well-formed address; the address is
        // unique among devices as VerifyIPAddressUnique checks PCMCIAIPAddress.
        private void ValidatePCMCIA()
        {
            bool hasPCMCIAAddress = !string.IsNullOrEmpty(PCMCIAIPAddress);
            if (!PCMCIAInstalled)
            {
                if (hasPCMCIAAddress || PCMCIAUseDHCP)
                {
                    ThrowValidationFailed("NoPCMCIAAndIPAddress");
                }
                return;
            }
            if (!Enabled || PCMCIAUseDHCP)
            {
                return;
            }
            if (!hasPCMCIAAddress || !Validation.VerifyIPAddress(PCMCIAIPAddress))
            {
                ThrowValidationFailed("InvalidPCMCIA");
            }
            if (!Validation.VerifyIPAddressUnique(PCMCIAIPAddress, ObjectID))
            {
                ThrowValidationFailed("IPAddressNotUnique");
            }
        }

        // The second Ethernet port as the Ultra edit screen's ValidateAdapter2Settings checks it:
        // a set static address of an enabled controller is well formed, unused elsewhere, and not
        // the primary address (IPAddressesNotValid).
        private void ValidateSecondAddress()
        {
            if (!Enabled || UseDHCP2 || string.IsNullOrEmpty(IPAddress2))
            {
                return;
            }
            if (!Validation.VerifyIPAddress(IPAddress2))
            {
                ThrowValidationFailed("IPAddressNotValid");
            }
            if (!Validation.VerifyIPAddressUnique(IPAddress2, ObjectID))
            {
                ThrowValidationFailed("IPAddressNotUnique");
            }
            if (string.Equals(IPAddress2.Trim(), IPAddress.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                ThrowValidationFailed("IPAddressesNotValid");
            }
        }

        // An enabled OSI controller's MAC lies in the OSI block (Validation.IsMACAddressInRange,
        // OSI_MACADDRESS_MIN/MAX; new controllers start from the "0050F9" prefix):
        // InvalidOSIMACAddress. A disabled controller may keep a blank or partial MAC, as the
        // edit screen allows.
        private void ValidateOSIMACAddress()
        {
            if (Enabled && !Validation.IsMACAddressInRange(MACAddress))
            {
                ThrowValidationFailed("InvalidOSIMACAddress");
            }
        }

        // A video controller's MAC is of another maker (the video screen drops the OSI prefix),
        // so an enabled one needs twelve hex digits above zero: InvalidMACAddress.
        private void ValidateVideoMACAddress()
        {
            if (!Enabled)
            {
                return;
            }
            if (MACAddress.Length != 12 || !Regex.IsMatch(MACAddress, "^[A-F0-9]+$", RegexOptions.IgnoreCase)
                || Convert.ToInt64(MACAddress, 16) == 0)
            {
                ThrowValidationFailed("InvalidMACAddress");
            }
        }

        // The video screen refuses a new video controller while the driver's certificate
        // strength is ECC (1): InvalidControllerEncryptionType.
        private void ValidateVideoEncryption()
        {
            if (State == ObjectState.New &&
                CCureSystemVariables.GetSystemVariableInt("IStarDriver", "CertificateStrength", "System Variables", 0, "EncryptionInfo") == 1)
            {
                ThrowValidationFailed("InvalidControllerEncryptionType");
            }
        }

        // The IP ACM offline-mode settings, within the OFFLINEMODE*/IPACMLATENCYTHRESHOLD_*
        // bounds and with the Invalid*Value messages that the Ultra edit screen checks them with.
        private void ValidateOfflineModeSettings()
        {
            if (OfflineModeWaitTime < OFFLINEMODEWAITTIME_MINIMUM || OfflineModeWaitTime > OFFLINEMODEWAITTIME_MAXIMUM)
            {
                ThrowValidationFailed("InvalidOfflineModeWaitTimeValue");
            }
            if (OfflineModeNumberOfAdmittedCards < OFFLINEMODENUMBEROFADMITTEDCARDS_MINIMUM ||
                OfflineModeNumberOfAdmittedCards > OFFLINEMODENUMBEROFADMITTEDCARDS_MAXIMUM)
            {
                ThrowValidationFailed("InvalidOfflineModeLastAdmittedCardNumberValue");
            }
            // A negative group ID is no group (OfflineModePersonnelGroupKey maps it to key 0); 0
            // is "no group selected".
            if (OfflineModePersonnelGroupID < 0)
            {
                ThrowValidationFailed("InvalidOfflineModePersonnelGroupValue");
            }
            // With no group the estimate has no members and always passes, so it is asked only for a group.
            if (OfflineModePersonnelGroupID > 0 && !ValidateLastAdmittedCards(OfflineModeNumberOfAdmittedCards, OfflineModePersonnelGroupID))
            {
                ThrowValidationFailed("InvalidOfflineModeLastAdmittedCardNumberValue");
            }
            // The screen checks 0 to 9999 days.
            if (OfflineModeDaysToKeepCredential < 0 || OfflineModeDaysToKeepCredential > 9999)
            {
                ThrowValidationFailed("InvalidOfflineModeDaysToKeepCredentialValue");
            }
            // An unset threshold reads as 0, so only a stored one is checked.
            if (this["IPACMLatencyThreshold"] != null &&
                (IPACMLatencyThreshold < IPACMLATENCYTHRESHOLD_MINIMUM || IPACMLatencyThreshold > IPACMLATENCYTHRESHOLD_MAXIMUM))
            {
                ThrowValidationFailed("InvalidIPACMLatencyThresholdNumberValue");
            }
        }

        // A partition change of a saved controller needs the operator's rights on both
        // partitions (ValidateChangePartition), as ApcController, ISCController and Cluster check
        // a changed PartitionID in their Validate.
        private void ValidatePartitionChange(IDataServiceObject currentOperator)
        {
            PropertyChangedEventArgs partitionArg;
            if (State != ObjectState.New && ChangedPropertyDictionary.TryGetValue("PartitionID", out partitionArg)
                && partitionArg.OldValue is int)
            {
                ValidateChangePartition(currentOperator, (int)partitionArg.OldValue, PartitionID);
            }
        }

        private static void ThrowValidationFailed(string messageKey)
        {
            DataServiceException ex = new DataServiceException(messageKey, typeof(iStarController));
            ex.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;
            throw ex;
        }
    }
}
