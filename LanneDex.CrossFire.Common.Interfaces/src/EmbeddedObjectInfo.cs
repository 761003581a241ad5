/*
 * Base type for an object embedded in an email and identified by a content ID; subclasses supply
 * the tag text and may override Dispose(bool) to release resources.
 */
namespace LanneDex.CrossFire.Common.Interfaces
{
    using System;

    public abstract class EmbeddedObjectInfo : IDisposable
    {
        public EmbeddedObjectInfo(string contentId)
        {
            this.ContentID = contentId;
        }

        public abstract string GetEmbeddedTag();
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public string ContentID { get; set; }
    }
}
