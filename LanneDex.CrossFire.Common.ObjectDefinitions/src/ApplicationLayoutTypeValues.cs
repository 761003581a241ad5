/*
 * Tells a standard application layout (0) apart from an event assessment layout (1).
 */
namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    public enum ApplicationLayoutTypeValues
    {
        Standard = 0,
        EventAssessment = 1,
    }
}
