/*
 * The IVideoPaneFeature object and ResultCode from the control's MediaPaneFeatureInfo callback,
 * kept in public fields args and result.
 */
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    public class VideoControlEvents_MediaPaneFeatureInfoEvent
    {
        public IVideoPaneFeature args;

        public ResultCode result;

        public VideoControlEvents_MediaPaneFeatureInfoEvent(IVideoPaneFeature args, ResultCode result)
        {
            this.args = args;
            this.result = result;
        }
    }
}
