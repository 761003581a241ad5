/*
 * Wraps a WinForms PrintDocument with a print dialog and an optional preview, and frames each page
 * with a centered title header and a footer showing the page number and the current time.
 * Initialize hooks BeginPrint, PrintPage and EndPrint to the document, and each handler does its
 * own work and then raises the matching public event. BeginPrint resets the counters and creates
 * default fonts. PrintPage stores the page's Graphics and margin rectangle, draws the frame and
 * moves the cursor to the top margin before subscribers draw. The Draw*, NextLine and IsPageFull
 * methods rely on that stored state, so they belong inside an OnPrintPage handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Common.Shared
{
  public class PrintHelper
  {
    #region Event Delegates

    public delegate void OnBeginPrintDelegate(Object sender, PrintEventArgs e);

    public delegate void OnEndPrintDelegate(Object sender, PrintEventArgs e);

    public delegate void OnPrintPageDelegate(Object sender, PrintPageEventArgs e);

    #endregion

    #region Events

    [Description("Begin Printing")]
    public event OnBeginPrintDelegate OnBeginPrint;

    [Description("End Printing")]
    public event OnEndPrintDelegate OnEndPrint;

    [Description("Begin Printing")]
    public event OnPrintPageDelegate OnPrintPage;

    #endregion

    #region Members

    /// <summary>
    /// When true, Print opens the preview dialog after the print dialog returns OK instead of
    /// printing directly.
    /// </summary>
    private bool _printPreview;

    //Fonts
    private Font _headerFont;
    private Font _footerFont;
    private Font _bodyFont;
    /// <summary>
    /// Set only when BeginPrint created the matching default font, so EndPrint frees those fonts
    /// and leaves fonts assigned through the properties alone.
    /// </summary>
    private bool _ownsHeaderFont;
    private bool _ownsFooterFont;
    private bool _ownsBodyFont;

    //Print Title
    private String _title;

    //Pen
    private Pen _pen = new Pen(Color.Black);

    //Printer Objects
    private PrintDocument _printDocument = new PrintDocument();
    private SolidBrush _printBrush = new SolidBrush(Color.Black);
    private PrintPreviewDialog _printPreviewDialog = new PrintPreviewDialog();
    private PrintDialog _printDialog = new PrintDialog();

    private Graphics _graphics;
    /// <summary>
    /// Set to 1 by BeginPrint and advanced by SetupPage right after it writes the footer number.
    /// </summary>
    private int _currentPage;
    /// <summary>
    /// Vertical drawing cursor in page units, reset to the top margin at the start of every page.
    /// </summary>
    private int _currentPosition;
    private Rectangle _documentBody;


    #endregion

    #region Constructor

    public PrintHelper()
    {
      Initialize();
    }


    #endregion

    #region Public Methods

    public int CurrentPage
    {
      get { return _currentPage; }
    }

    [Category("Misc")]
    [Description("True if this PrintHelper should display the print preview dialog.")]
    public bool PrintPreview
    {
      get { return _printPreview; }
      set { _printPreview = value; }
    }


    [Category("Misc")]
    [Description("The font for the header")]
    public Font HeaderFont
    {
      get { return _headerFont; }
      set { _headerFont = value; }
    }


    [Category("Misc")]
    [Description("The font for the footer")]
    public Font FooterFont
    {
      get { return _footerFont; }
      set { _footerFont = value; }
    }


    [Category("Misc")]
    [Description("The font for the body")]
    public Font BodyFont
    {
      get { return _bodyFont; }
      set { _bodyFont = value; }
    }


    [Category("Misc")]
    [Description("The title of the Printout")]
    public String Title
    {
      get { return _title; }
      set { _title = value; }
    }


    /// <summary>
    /// Reports whether one more body line would pass the bottom margin: with Y=100, Height=900 and
    /// a 16-unit font, a cursor at 990 gives 1006 &gt; 1000, so the page counts as full.
    /// </summary>
    public bool IsPageFull()
    {
      if (_currentPosition + _bodyFont.Height > _documentBody.Height + _documentBody.Y)
      {
        return true;
      }
      return false;
    }


    /// <summary>
    /// Moves down one body line without drawing, as DrawString does after it draws.
    /// </summary>
    public void NextLine()
    {
      _currentPosition += _bodyFont.Height;
    }


    /// <summary>
    /// Centers the text within the margin width: with a width of 600 and text 200 wide, x is the
    /// left margin plus 200. The cursor stays where it is.
    /// </summary>
    public void DrawStringCentered(String s)
    {
      var x = _documentBody.X
        + ((_documentBody.Width - (int) _graphics.MeasureString(s, _bodyFont).Width) / 2);

      _graphics.DrawString(s, _bodyFont, _printBrush, new Point(x, _currentPosition));
    }


    /// <summary>
    /// Draws at the same spot as DrawString but leaves the cursor in place, so more text can go on
    /// the same line.
    /// </summary>
    public void DrawStringNoReturn(String s)
    {
      _graphics.DrawString(s, _bodyFont, _printBrush, new Point(_documentBody.X + 5, _currentPosition));
    }


    public void DrawStringRight(String s)
    {
      // Measuring the text with a trailing space leaves a gap of one space before the right
      // margin.
      var x = _documentBody.X + _documentBody.Width - (int) _graphics.MeasureString(s + " ", _bodyFont).Width;
      _graphics.DrawString(s, _bodyFont, _printBrush, new Point(x, _currentPosition));
    }


    /// <summary>
    /// Draws 5 units in from the left margin and then advances one line. It does not check for page
    /// overflow, so callers test IsPageFull themselves.
    /// </summary>
    public void DrawString(String s)
    {
      _graphics.DrawString(s, _bodyFont, _printBrush, new Point(_documentBody.X + 5, _currentPosition));
      _currentPosition += _bodyFont.Height;
    }


    public virtual void BeginPrint(Object sender, PrintEventArgs e)
    {
      _currentPage = 1;
      // This value is replaced by the top margin in PrintPage before any drawing happens.
      _currentPosition = 0;

      // The defaults are created before OnBeginPrint runs, so subscribers always see fonts that
      // are not null.
      if (_bodyFont == null)
      {
        _bodyFont = new Font("TimesNewRoman", 10);
        _ownsBodyFont = true;
      }

      if (_footerFont == null)
      {
        _footerFont = new Font("TimesNewRoman", 10);
        _ownsFooterFont = true;
      }

      if (_headerFont == null)
      {
        _headerFont = new Font("TimesNewRoman", 10);
        _ownsHeaderFont = true;
      }

      if (OnBeginPrint != null)
      {
        OnBeginPrint(sender, e);
      }
    }


    /// <summary>
    /// Disposes only the default fonts created in BeginPrint; fonts set through the properties are
    /// kept for the next print.
    /// </summary>
    public virtual void EndPrint(Object sender, PrintEventArgs e)
    {
      // Subscribers run before the default fonts are disposed, so they can still use them.
      if (OnEndPrint != null)
      {
        OnEndPrint(sender, e);
      }

      if (_ownsBodyFont)
      {
        _bodyFont.Dispose();
        _bodyFont = null;
        _ownsBodyFont = false;
      }
      if (_ownsHeaderFont)
      {
        _headerFont.Dispose();
        _headerFont = null;
        _ownsHeaderFont = false;
      }
      if (_ownsFooterFont)
      {
        _footerFont.Dispose();
        _footerFont = null;
        _ownsFooterFont = false;
      }

      _currentPage = 0;
      _currentPosition = 0;
    }


    /// <summary>
    /// SetupPage has already advanced the counter when OnPrintPage runs, so on the page whose
    /// footer reads "Page 1", CurrentPage returns 2. Whether another page follows is up to the
    /// subscriber, through e.HasMorePages.
    /// </summary>
    public virtual void PrintPage(Object sender, PrintPageEventArgs e)
    {
      _graphics = e.Graphics;

      _documentBody = e.MarginBounds;
      _currentPosition = _documentBody.Y;

      SetupPage(e);

      if (OnPrintPage != null)
      {
        OnPrintPage(sender, e);
      }
    }


    /// <summary>
    /// Returns the print dialog's result when it is not OK. Otherwise it returns the preview
    /// dialog's result, or OK after printing directly.
    /// </summary>
    public DialogResult Print()
    {
      _printDialog.Document = _printDocument;

      DialogResult result = _printDialog.ShowDialog();

      if (result == DialogResult.OK)
      {
        if (_printPreview)
        {
          _printPreviewDialog.Document = _printDocument;
          return _printPreviewDialog.ShowDialog();
        }
        
          _printDocument.Print();
          return DialogResult.OK;
        
      }

      return result;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Runs once from the constructor, so each handler is attached to the document exactly once.
    /// </summary>
    private void Initialize()
    {
      _printDocument.PrintPage += PrintPage;
      _printDocument.EndPrint += EndPrint;
      _printDocument.BeginPrint += BeginPrint;

      _printPreviewDialog.AutoScrollMargin = new Size(0, 0);
      _printPreviewDialog.AutoScrollMinSize = new Size(0, 0);
      _printPreviewDialog.ClientSize = new Size(400, 300);
      _printPreviewDialog.Enabled = true;
      _printPreviewDialog.Name = "printPreviewDialog";
      _printPreviewDialog.Visible = false;
    }


    /// <summary>
    /// The header is centered across the full page width, not the margin width, and sits halfway
    /// down the top margin. The footer line sits midway between the bottom margin and the page
    /// bottom: with a page bottom of 1100 and a margin bottom of 1000, footerY is 1050.
    /// </summary>
    private void SetupPage(PrintPageEventArgs e)
    {
      var gfx = e.Graphics;
      gfx.DrawRectangle(_pen, e.MarginBounds);

      // Draw Header    
      var x = e.PageBounds.Width / 2;
      x -= (int) gfx.MeasureString(_title, _headerFont).Width / 2;

      gfx.DrawString(_title, _headerFont, _printBrush, new Point(x, e.MarginBounds.Y / 2));

      //Draw Footer
      var footerY = ((e.PageBounds.Bottom - e.MarginBounds.Bottom) / 2) + e.MarginBounds.Bottom;

      String footer;
      // The post-increment prints the current number and then advances the counter for the next
      // page.
      footer = String.Format("Page {0:D}", _currentPage++);
      gfx.DrawString(footer, _footerFont, _printBrush,
        new Point((int) (e.PageSettings.HardMarginX + 0.9), footerY));

      footer = DateTime.Now.ToString(Application.CurrentCulture) + " ";
      // Right-aligns the timestamp inside the hard margin, using the width of the text plus a
      // trailing space.
      x = e.PageBounds.Width - (int) gfx.MeasureString(footer, _footerFont).Width
        - (int) (e.PageSettings.HardMarginX + 0.9);
      gfx.DrawString(DateTime.Now.ToString(), _footerFont, _printBrush, new Point(x, footerY));
    }

    #endregion
  }
}
