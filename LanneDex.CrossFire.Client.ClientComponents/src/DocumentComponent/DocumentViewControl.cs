namespace LanneDex.CrossFire.Client.ClientComponents.DocumentComponent
{
    /// <summary>
    /// The view pane of a document: its name, description, type, file and address, read-only.
    /// </summary>
    public class DocumentViewControl : ReadOnlyViewControl
    {
        protected override string[] PropertyNames
        {
            get { return new[] { "Name", "Description", "DocumentType", "DocumentFile", "DocumentURL", "LastModifiedTime" }; }
        }
    }
}
