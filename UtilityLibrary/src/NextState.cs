/*
 * Holds a single settable name supplied when the object is created.
 */
namespace UtilityLibrary
{
    public class NextState
    {
        public NextState(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
