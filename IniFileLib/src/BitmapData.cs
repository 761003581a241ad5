/*
 * Stores and retrieves badge images as Images records through the client-server connection, naming
 * each record after the last two segments of a file path. Create9000ImageName turns a path into
 * that record name, and LoadImageObject, Exists and Copy all look records up by it. Copy reads a
 * bitmap from disk, re-encodes it as JPEG, then either updates the matching record or creates one
 * linked to a badge layout, and persists it. When the multi-server environment is authorized, each
 * lookup and the save run inside a ContextActivator scope holding an
 * UnconditionalRouterSwitchContext; otherwise the connection is called directly.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using TORLEVO.Enterprise.Common.Services;

namespace IniFileLib
{
  public class BitmapData
  {
    /// <summary>
    /// Path given to the constructor; Load converts it to a record name and never reads the file
    /// from disk.
    /// </summary>
    private string m_filePath = "";

    public BitmapData(string filePath)
    {
      m_filePath = filePath;
    }

    /// <summary>
    /// Returns null both when no record matches, because GetImage is then called on a null record
    /// and throws, and when the stored image can't become a Bitmap, since every exception is
    /// caught.
    /// </summary>
    public System.Drawing.Bitmap Load()
    {
      try
      {
        LanneDex.NextGen.Common.SecurityObjects.Images io = LoadImageObject(m_filePath);
        return new Bitmap(io.GetImage());
      }
      catch (Exception ex)
      {
        string s = ex.Message;
        return null;
      }
    }

    public bool Save()
    {
      return false;
    }

    /// <summary>
    /// True only when a record with the converted name is found; a lookup that throws also gives
    /// false, so callers can't tell a failure from a missing image.
    /// </summary>
    public static bool Exists(string filePath)
    {
      bool exists = false;

      try
      {
        if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized == true)
        {
          using (new ContextActivator<LanneDex.CrossFire.Common.Objects.IRouterSwitchContext>(new UnconditionalRouterSwitchContext()))
          {
            if (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.
              FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.Images), "Name=?", new object[] { Create9000ImageName(filePath) }) != null)
            {
              exists = true;
            }
          }
        }
        else
        {
          if (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.
            FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.Images), "Name=?",  new object[] { Create9000ImageName(filePath) }) != null)
          {
            exists = true;
          }
        }

      }
      catch (Exception ex)
      {
        string s = ex.Message;
        exists = false;
      }
      return exists;
    }

    /// <summary>
    /// Returns the record name the image was saved under, or an empty string when source can't be
    /// opened as a bitmap; errors while creating or persisting the record are not caught and reach
    /// the caller.
    /// </summary>
    public static string Copy(string source, string destin,int badgeId,int partID)
    {
      System.Drawing.Bitmap origImage=null;

      try
      {
        origImage = new System.Drawing.Bitmap(source);
      }
      catch (Exception )
      {
        return "";
      }

      string saveName = Create9000ImageName(destin);

      // saveName has no backslashes left, so the second conversion inside LoadImageObject leaves
      // it unchanged and the lookup uses the same name that gets saved.
      LanneDex.NextGen.Common.SecurityObjects.Images io = LoadImageObject(saveName);

      // Only a new record gets its name, badge link, image type, partition and capture date; an
      // existing record keeps all of these and only has its image bytes replaced below.
      if (io == null)
      {
        io = (LanneDex.NextGen.Common.SecurityObjects.Images)LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.CreateObject(typeof(LanneDex.NextGen.Common.SecurityObjects.Images));
        io.Name = saveName;
        io.Primary = false;
        io.ParentClassType = typeof(CCUREIDBadgeData.BadgeLayout);
        io.ImageType = ImageType.StaticBadgeImage;
        io.ParentID = badgeId;
        // A positive partID wins; otherwise the partition is copied from the badge layout whose
        // ObjectID is badgeId, and if no such layout is found PartitionID keeps whatever
        // CreateObject gave it.
        if (partID > 0)
        {
          io.PartitionID = partID;
        }
        else
        {
          String qualifier = "ObjectID = ?";
          object[] parameters = new object[] { badgeId };
          CCUREIDBadgeData.BadgeLayout badgeLayout = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(CCUREIDBadgeData.BadgeLayout), qualifier, parameters, false) as CCUREIDBadgeData.BadgeLayout;


          if (badgeLayout != null)
          {
            io.PartitionID = badgeLayout.PartitionID;
          }
        }
        io.ImageCaptureDate = DateTime.Now;
      }

      // Redraws the source into a new bitmap of the same size and resolution, so the stored bytes
      // are always a fresh JPEG encoding whatever format the source file had.
      Bitmap newImage = new Bitmap(origImage.Width, origImage.Height);
      newImage.SetResolution(origImage.HorizontalResolution, origImage.VerticalResolution);

      // Copy image from original to new image.
      Graphics objgraph = Graphics.FromImage(newImage);
      objgraph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
      Rectangle cropRect = new Rectangle(0, 0, origImage.Width, origImage.Height);
      objgraph.DrawImage(origImage, cropRect);
      objgraph.Dispose();
      // Disposing the source bitmap here releases the file it was loaded from before the record is
      // written.
      origImage.Dispose();

      using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
      {
        newImage.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
        io.Image = ms.ToArray();
      }
      // The warning only informs the user; the oversized image is still persisted below.
      if (io.ValidateImageSize() == false)
      {
        System.Windows.Forms.MessageBox.Show(IniFileLib.Properties.Resources.ImageTooBig,
          IniFileLib.Properties.Resources.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
      }
      newImage.Dispose();
      // store the image
      if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized == true)
      {
        using (new ContextActivator<IRouterSwitchContext>(new UnconditionalRouterSwitchContext()))
        {
          LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.PersistObject(io, null);

        }

      }
      else
      {
        LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.PersistObject(io, null);
      }

      return saveName;
    }
    /// <summary>
    /// Keeps the last two path segments joined by an underscore: "C:\Images\Badges\front.jpg" gives
    /// "Badges_front.jpg", "Badges\front.jpg" gives the same, and a name without backslashes comes
    /// back unchanged, so applying the conversion twice gives the same result.
    /// </summary>
    public static String Create9000ImageName(string ccureidName)
    {
      int lc = ccureidName.LastIndexOf('\\');
      if (lc == -1)
        return ccureidName;
      lc = ccureidName.LastIndexOf('\\',lc-1);
      return ccureidName.Substring(lc + 1).Replace("\\", "_");
    }
    private static int GetBadgeId(string swbImageName)
    {
      int lastClaim = swbImageName.LastIndexOf('_');
      string badgeName = swbImageName.Substring(0, lastClaim);
      string qualifier = @"Name = ? and ParentClassType != ?";
      IDataServiceCollection IDSC;
      int objectID = 0;
      try
      {
        object[] qarg = { swbImageName, "LanneDex.NextGen.Common.SecurityObjects.BadgeLayout" };
        IDSC = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.
                Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Images), qualifier, qarg) as IDataServiceCollection;
        if (IDSC != null && IDSC.Count == 1)
        {
          foreach (LanneDex.NextGen.Common.SecurityObjects.Images io in IDSC)
          {
            objectID = io.ObjectID;
          }
        }
      }
      catch (Exception )
      {
      }
      return objectID;
    }
    /// <summary>
    /// Returns the record whose Name equals the converted name, or null when none matches, the
    /// result isn't an Images object, or the lookup throws.
    /// </summary>
    private static LanneDex.NextGen.Common.SecurityObjects.Images LoadImageObject(string swbImageName)
    {
      LanneDex.NextGen.Common.SecurityObjects.Images io = null;
      string qualifier = @"Name=?";
      try
      {
        object[] arg = { Create9000ImageName(swbImageName) };

        if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized == true)
        {
          using (new ContextActivator<IRouterSwitchContext>(new UnconditionalRouterSwitchContext()))
          {
            io = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.
                    Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.Images), qualifier, arg) as LanneDex.NextGen.Common.SecurityObjects.Images;
          }
        }
        else
        {
          io = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.
                  Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.Images), qualifier, arg) as LanneDex.NextGen.Common.SecurityObjects.Images;
        }

      }
      catch (Exception )
      {
      }

      return io;
    }
  }
}
