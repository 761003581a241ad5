using System;
using System.Linq;

namespace WeldeLix.Common
{
  public class ANSI378
  {
    public enum FINGER_POS : uint
    {
      UNKNOWN = 0,
      RIGHT_THUMB = 1,
      RIGHT_INDEX = 2,
      RIGHT_MIDDLE = 3,
      RIGHT_RING = 4,
      RIGHT_LITTLE = 5,
      LEFT_THUMB = 6,
      LEFT_INDEX = 7,
      LEFT_MIDDLE = 8,
      LEFT_RING = 9,
      LEFT_LITTLE = 10,
    }

    public enum IMPRESS_TYPE : uint
    {
      LIVE_PLAIN = 0,
      LIVE_ROLLED = 1,
      NONLIVE_PLAIN = 2,
      NONLIVE_ROLLED = 3,
      SWIPE = 8,
      LIVE_CONTACTLESS = 9,
    }

    private byte[] template;
    private byte[][] views;

    /// <summary>
    /// Layout used here: a 26-byte general header with the view count at byte 24, then per view a
    /// 4-byte view header, 6 bytes per minutia and a 2-byte extended-data length.
    /// </summary>
    private const int ANSI378_HSIZE = 26;
    private const int VIEW_HSIZE = 4;
    private const int EXT_HSIZE = 2;
    private const int NUM_VIEWS = 24;
    private const int FIRST_VIEW = 26;
    private const int VIEW_NUMBER = 0;
    private const int VIEW_DETAIL = 1;
    private const int VIEW_POSITION = 240;
    private const int VIEW_IMPRESS = 15;
    private const int VIEW_SIZE = 8;
    private const int VIEW_QUALITY = 2;
    private const int VIEW_MINUTIAE = 3;
    private const int VIEW_FINGER = 0;
    private const int MREC_SIZE = 6;

    private int numViews;
    private string[] fingerPositions = new string[] { "Unknown", "Right Thumb", "Right Index", "Right Middle", "Right Ring", "Right Little", "Left Thumb", "Left Index", "Left Middle", "Left Ring", "Left Little" };
    private byte[] ansi_header = new byte[ANSI378_HSIZE];

    /// <summary>
    /// Create a template from a byte buffer of data.
    /// </summary>
    /// <remarks>
    /// This constructor will correctly parse single-finger ANSI378 Finger Minutia 
    /// templates, as well as the Finger Minutia records that are embedded in 
    /// certificates by the FIPS 201-2 Enrollment Tool.
    /// </remarks>
    /// <param name="_template">The bytes of a template.</param>
    public ANSI378(byte[] _template)
    {
      if (_template == null)
      {
        throw new ApplicationException("No template");
      }

      template = _template;
      parseTemplate();
    }

    /// <summary>
    /// Splits a multi-view template into standalone single-view templates. Each one is the general
    /// header plus one view, with its view count set to 1, its record length rewritten and its
    /// extended-data length zeroed.
    /// </summary>
    private void parseTemplate()
    {
      /* find how many views we have */
      if (template.Length < ANSI378_HSIZE)
      {
        throw new ApplicationException("Template too short");
      }
      System.Buffer.BlockCopy(template, 0, ansi_header, 0, ANSI378_HSIZE);
      numViews = ansi_header[NUM_VIEWS];
      views = new byte[numViews][];

      /* loop until all views are read */
      int vptr = ANSI378_HSIZE;
      for (int v = 0; v < numViews; ++v)
      {
        int viewSize;
        /* determine where in the byte buffer this view starts */
        if (vptr < 0 || vptr + VIEW_MINUTIAE >= template.Length)
        {
          throw new ApplicationException("Template too short");
        }
        byte numMinutia = template[vptr + VIEW_MINUTIAE];
        // For example, 30 minutiae give 30*6+4+2 = 186 bytes in the source and 186+26 = 212 bytes
        // in the standalone copy.
        viewSize = numMinutia * MREC_SIZE + VIEW_HSIZE + EXT_HSIZE;
        if (vptr + viewSize > template.Length)
        {
          throw new ApplicationException("Template too short");
        }
        int viewTotalSize = numMinutia * MREC_SIZE + ANSI378_HSIZE + VIEW_HSIZE + EXT_HSIZE;

        views[v] = new byte[viewTotalSize];

        System.Buffer.BlockCopy(template, 0, views[v], 0, ANSI378_HSIZE);
        System.Buffer.BlockCopy(template, vptr, views[v], ANSI378_HSIZE, viewSize);
        views[v][NUM_VIEWS] = 1;
        views[v][27] = 0;

        /* Set total view size in the same Finger Minutiae header */
        if (viewTotalSize > 255)
        {
          views[v][VIEW_SIZE] = Convert.ToByte(viewTotalSize >> 8);
          views[v][VIEW_SIZE + 1] = (byte)(viewTotalSize);
        }
        else
        {
          views[v][VIEW_SIZE] = 0;
          views[v][VIEW_SIZE + 1] = (byte)(viewTotalSize);
        }

        /* Size of extended data */
        int extSize = (views[v][viewTotalSize - 2] << 8) & 0xFF00;
        extSize |= (views[v][viewTotalSize - 1] & 0xFF);

        views[v][viewTotalSize - 2] = 0;
        views[v][viewTotalSize - 1] = 0;


        /* find where the next view starts */
        vptr += viewSize + extSize;
      }
    }

    /// <summary>
    /// Get one of the fingerprints from the ANSI378 template
    /// </summary>
    /// <param name="viewnumber">The view number (between 0 and Views-1)</param>
    /// <returns>Returns the view of the template from 0 to n, where n is the 
    /// original number of minutia found</returns>
    public byte[] GetView(int viewnumber, int maxminutiae)
    {
      if (viewnumber > numViews - 1)
      {
        throw new ApplicationException("No such view");
      }

      /* If truncating minutiae. Only applicable to PIV Medium Matching Card */
      if (maxminutiae > 0)
        return truncateMinutiae(views[viewnumber], maxminutiae);

      /* don't truncate */
      return views[viewnumber];
    }

    /// <summary>
    /// Creates a new ANSI378 Template from a given template in which the minutiae have been truncated to the maximum provided
    /// </summary>
    /// <param name="view">The original view/template to truncate</param>
    /// <param name="maxminutiae">The maximum number of minutia to include</param>
    /// <returns>The template reduced in size to the number of minutiae provided. All old data is truncated from the template.</returns>
    private byte[] truncateMinutiae(byte[] view, int maxminutiae)
    {
      // A view already within the limit is returned as the same array.
      if (view[ANSI378_HSIZE + VIEW_MINUTIAE] <= maxminutiae)
        return view;

      byte[] newresult = new byte[maxminutiae * MREC_SIZE + ANSI378_HSIZE + VIEW_HSIZE + EXT_HSIZE];

      // Keeps the first maxminutiae records in stored order. For example, a limit of 20 copies
      // 20*6+26+4 = 150 bytes into a 152-byte array.
      System.Buffer.BlockCopy(view, 0, newresult, 0, maxminutiae * MREC_SIZE + ANSI378_HSIZE + VIEW_HSIZE);

      /* Extended data doesn't exist */
      newresult[newresult.Length - 2] = 0;
      newresult[newresult.Length - 1] = 0;

      /* Reduce number of minutae recorded in header */
      newresult[29] = (byte)maxminutiae;

      /* Set total record size in the header */
      newresult[VIEW_SIZE] = (byte)(newresult.Length >> 8);
      newresult[VIEW_SIZE + 1] = (byte)(newresult.Length);
      return newresult;
    }

    /// <summary>
    /// Get the string value for the finger of the specified view
    /// </summary>
    /// <param name="viewnumber">The view to find the finger position for. (0 to n-1)</param>
    /// <returns>A string representation of the finger position.</returns>
    public string GetViewFinger(int viewnumber)
    {
      if (viewnumber > numViews - 1)
      {
        throw new ApplicationException("No such view");
      }
      if (views[viewnumber][ANSI378_HSIZE + VIEW_FINGER] >= fingerPositions.Length)
      {
        throw new ApplicationException(string.Format("Bad finger position: 0x{0:X}", views[viewnumber][ANSI378_HSIZE + VIEW_FINGER]));
      }
      // The position byte indexes fingerPositions directly, so 0 through 10 map to "Unknown"
      // through "Left Little".
      return fingerPositions[views[viewnumber][ANSI378_HSIZE + VIEW_FINGER]];
    }

    /// <summary>
    /// Get the number of minutiae recorded for the specified view
    /// </summary>
    /// <param name="viewnumber">The view to find the finger position for. (0 to n-1)</param>
    /// <returns>The number of minutiae recorded for this view</returns>
    public int GetViewMinutiae(int viewnumber)
    {
      if (viewnumber > numViews - 1)
      {
        throw new ApplicationException("No such view");
      }
      return views[viewnumber][ANSI378_HSIZE + VIEW_MINUTIAE];
    }

    /// <summary>
    /// Get the fingerprint quality value recorded for the specified view
    /// </summary>
    /// <param name="viewnumber">The view to find the finger position for. (0 to n-1)</param>
    /// <returns>The fingerprint quality recorded for this view</returns>
    public int GetViewQuality(int viewnumber)
    {
      if (viewnumber > numViews - 1)
      {
        throw new ApplicationException("No such view");
      }
      return views[viewnumber][ANSI378_HSIZE + VIEW_QUALITY];
    }

    public int Views
    {
      get { return numViews; }
    }
  }
}
