namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System;

    /// <summary>
    /// The document viewer of the edit forms: a web browser that shows a document's browsable address, or nothing.
    /// </summary>
    public class WebBrowser : System.Windows.Forms.WebBrowser
    {
        /// <summary>
        /// Shows the page at uri, or a blank page for null; show (by default true) tells whether the viewer is to be seen.
        /// </summary>
        public void NavigateToUri(Uri uri, bool show = true)
        {
            this.Navigate(uri ?? new Uri("about:blank"));
            this.Visible = show;
        }
    }
}
