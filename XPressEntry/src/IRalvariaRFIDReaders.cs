/*
 * Declares a WCF service contract for pushing commands to RFID readers and querying their state;
 * the attribute requires a session-capable binding and encrypted, signed messages.
 */
namespace XPressEntry
{
    using System.Collections.Generic;
    using System.Net.Security;
    using System.ServiceModel;
    using Ralvaria.Models;

    [ServiceContract(SessionMode = SessionMode.Required, ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    public interface IRalvariaRFIDReaders
    {
        [OperationContract]
        void RFID_NotifyReadersToUpdatePersonel(List<BadgeData> lsBadgeNo = null, List<string> lsBadgesToDelete = null);

        [OperationContract]
        void RFID_NotifyReadersToDeleteActivities(int iReaderId);

        [OperationContract]
        void RFID_NotifyReadersDisconnect(int iReaderID);

        [OperationContract]
        void RFID_NotifyReadersRemoval(int iReaderID);

        [OperationContract]
        void RFID_NotifyReaderToRestoreFactoryDefaults(int iReaderID);

        /// <summary>
        /// The int result carries the state; the IP address comes back through the ref string.
        /// </summary>
        [OperationContract]
        int RFID_GetReaderState(int iReaderID, ref string sIPAddress);

        [OperationContract]
        void RFID_NotifyReaderActuateRelay(bool bOpenGate, int iReaderID, int iAntennaId, int iSeconds);

        [OperationContract]
        void RFID_UpdateOrCreateReaderThreadsFromDatabase(int iReaderID = -1);
    }
}
