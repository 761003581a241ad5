/*
 * Changes a camera's pre-alarm and post-alarm times and saves the camera to the server as the
 * current operator.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
   public class VideoUIFunctions
   {
      public VideoUIFunctions()
      {
      }

      /// <summary>
      /// Sets PreAlarmTime to 15 and adjusts PostAlarmTime before saving: 20 becomes 19, 15 becomes
      /// 16, and 10 becomes 15. Returns the new PostAlarmTime, or 0 when no camera is found.
      /// </summary>
      public static int SetRecordCamera(ObjectKey key)
      {
         var camera = ClientServerConnection.Instance.FindObject(key, false) as IVideoCamera;
         if (camera == null)
         {
            return 0;
         }
         camera.PreAlarmTime = 15;
         if(camera.PostAlarmTime > 15)
         {
            camera.PostAlarmTime -= 1;
         }
         else if(camera.PostAlarmTime == 15)
         {
            camera.PostAlarmTime += 1;
         }
         else
         {
            camera.PostAlarmTime = 15;
         }
         LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.PersistObject(camera, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
         return camera.PostAlarmTime;
      }
   }
}
