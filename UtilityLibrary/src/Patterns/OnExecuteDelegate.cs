/*
 * Signature of the work that TaskProgress runs on its background thread; the context arrives as an
 * object.
 */
namespace UtilityLibrary.Patterns
{
    public delegate void OnExecuteDelegate(object context);
}
