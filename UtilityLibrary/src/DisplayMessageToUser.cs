/*
 * Callback signature that passes a message string to be shown to the user.
 */
namespace UtilityLibrary
{
    public delegate void DisplayMessageToUser(string message);
}
