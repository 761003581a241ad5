/*
 * Contract for a progress sink with a settable maximum, one-step increments and a completion
 * signal.
 */
namespace UtilityLibrary.GUI
{
    public interface IProgress
    {
        int Maximum { get; set; }

        void Increment();

        void Complete();
    }
}
