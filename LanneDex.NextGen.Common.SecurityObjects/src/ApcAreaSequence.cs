/*
 * Declares an empty class that has only a parameterless constructor and no other members.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    public class ApcAreaSequence
    {
        public ApcAreaSequence()
        { }
    }
}
