/*
 * Declares a single switch that turns event-cause processing on or off.
 */
namespace TORLEVO.Enterprise.Common.EventManagement
{
    public interface IEventEngine
    {
        void EnableEventcauseProcessing(bool enable);
    }
}
