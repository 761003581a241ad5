/*
 * Kinds of event assessment parameter, numbered from 1, so the default value 0 matches no member.
 */
namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    public enum EventAssessParameterTypeValues
    {
        ApplicationLayout = 1,
        Document = 2,
        VideoViewofLiveCameras = 3,
        Query = 4,
    }
}
