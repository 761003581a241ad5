namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Interface for ICurrentProductLicense
    /// </summary>
    public interface ICurrentProductLicense
    {
        /// <summary>
        /// This method returns true if the count of BLE reader is more than 0
        /// </summary>
        /// <returns> Either true of false</returns>
        bool CanAddBLEOptionCredential();

        /// <summary>
        /// This method decrements the count of BLE reader
        /// </summary>
        void DecrementBLEOptionCredential();

        /// <summary>
        /// This method returns true if the adding a new reader is possible
        /// </summary>
        /// <returns> Either true or false </returns>
        bool CanBringReaderOnline();

        /// <summary>
        /// This method decrements the count of reader
        /// </summary>
        void DecrementReaderOnline();

        /// <summary>
        /// This method returns true if the adding a new input is possible
        /// </summary>
        /// <returns> Either true or false </returns>
        bool CanBringInputOnline();

        /// <summary>
        /// This method decrements the count of input
        /// </summary>
        void DecrementInputOnline();

        /// <summary>
        /// This method returns true if the adding a new out is possible
        /// </summary>
        /// <returns> Either true or false </returns>
        bool CanBringOutputOnline();

        /// <summary>
        /// This method decrements the count of output
        /// </summary>
        void DecrementOutputOnline();

        /// <summary>
        /// This method returns true if the adding a new card holder is possible
        /// </summary>
        /// <returns> Either true or false </returns>
        bool CanAddCardHolder();

        /// <summary>
        /// This method decrements the count of card holder
        /// </summary>
        void DecrementCardHolder();

        /// <summary>
        /// This method returns true if the adding a new concurrent clients are possible
        /// </summary>
        /// <returns> Either true or false </returns>
        bool CanAddConcurrentClient();

        /// <summary>
        /// This method decrements the count of concurrent clients
        /// </summary>
        void DecrementConcurrentClient();

        /// <summary>
        /// This method returns true if the adding a new badging station is possible
        /// </summary>
        /// <returns> Either true or false </returns>
        bool CanAddBadgingStation();

        /// <summary>
        /// This method decrements the count of badging station
        /// </summary>
        void DecrementBadgingStation();
    }
}
