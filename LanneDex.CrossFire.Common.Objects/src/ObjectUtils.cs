using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Objects
{
   public static class ObjectUtils
   {
      /// <summary>
      /// Copies all the images representing the different object states from 
      /// the original object to the replacement.
      /// </summary>
      public static void CopyStateImages(IDataServiceObject originalObject, IDataServiceObject newObject)
      {
         // Saved objects have their images queried from the server; unsaved ones take them from
         // the in-memory container.
         if(originalObject.ObjectKey != null)
         {
            //Query server for the images that belong to the original object.
            IDataServiceCollection stateImages = ClientServerConnection.Instance.FindCollection(
                  typeof(StateImage), 
                  "ReferenceObjectID = ? AND ReferenceObjectType = ?", 
                  new object[]
                  {
                     (int)(originalObject.ObjectKey).Values[0],
                     originalObject.ObjectKey.ClassType.FullName
                  }) as IDataServiceCollection;

            //Loop through the images and make a copy for the new object.
            if(stateImages != null)
            {
               foreach(IDataServiceObject image in stateImages)
               {
                  IStateImage currentImage = image as IStateImage;

                  IStateImage newImage = ClientServerConnection.Instance.CreateObject(typeof(StateImage)) as IStateImage;
                  if(newImage != null)
                  {
                     newImage.Image = currentImage.Image;
                     newImage.MonitorStatePropertyName = currentImage.MonitorStatePropertyName;
                     newImage.MonitorStatePropertyValue = currentImage.MonitorStatePropertyValue;
                     // The copies keep the original's reference ID and type, not the new object's.
                     newImage.ReferenceObjectID = currentImage.ReferenceObjectID;
                     newImage.ReferenceObjectType = currentImage.ReferenceObjectType;
                                    
                     newObject.Container.Add(newImage);
                  }
               }

               // The server collection is released after copying.
               stateImages.Dispose();
            }
         }
         else
         {
            // Unsaved images are added as the same instances, not copies, skipping those marked
            // for deletion.
            foreach(IDataServiceObject serviceObject in originalObject.Container)
            {
               if(serviceObject is StateImage)
               {
                  StateImage currentImage = serviceObject as StateImage;
                  //Only copy images that has not been marked for deletion.
                  if(currentImage != null && !currentImage.MarkForDeletion)
                  {
                     newObject.Container.Add(currentImage);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Obtains information about current database version.
      /// </summary>
      /// <returns></returns>
      public static IDatabaseVersion GetVersionInfo()
      {
         // Any failure while fetching version 1 is swallowed and returns null.
         IDatabaseVersion version = null;
         try
         {
            version = ClientServerConnection.Instance.FindObject(typeof (DatabaseVersion), 1) as IDatabaseVersion;
         }
         catch {}
         return version;
      }

   }
}
