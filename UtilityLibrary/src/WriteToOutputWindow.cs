/*
 * Callback signature that passes a string of output text to a display target.
 */
namespace UtilityLibrary
{
    public delegate void WriteToOutputWindow(string output);
}
