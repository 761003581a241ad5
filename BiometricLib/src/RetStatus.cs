/*
 * Defines the public return statuses: Failure is 0, Successfull is 1, and NoDevice, OutOfMemory
 * and DllIniError are negative.
 */
namespace BiometricLib
{
    /////////////////////////////////////////////////////////////////////////////////////
    // local definitions
    /////////////////////////////////////////////////////////////////////////////////////
    #region "Structures Biometry"
   
    public enum RetStatus { NoDevice = -3,
        OutOfMemory = -2,
        DllIniError = -1,
        Failure = 0,
        /// <summary>
        /// The only positive value, one above Failure.
        /// </summary>
        Successfull = 1
    };
    #endregion
}
