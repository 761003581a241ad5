namespace LanneDex.CrossFire.Tools.ResEditor.Properties
{
    /// <summary>
    /// Strongly typed resource class for the editor's captions, messages and toolbar images.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("LanneDex.CrossFire.Tools.ResEditor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AsmNotFound
        {
            get { return ResourceManager.GetString("AsmNotFound", resourceCulture); }
        }

        internal static string Comment
        {
            get { return ResourceManager.GetString("Comment", resourceCulture); }
        }

        internal static string Export
        {
            get { return ResourceManager.GetString("Export", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ExportResources
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ExportResources", resourceCulture))); }
        }

        internal static string False
        {
            get { return ResourceManager.GetString("False", resourceCulture); }
        }

        internal static string FilesNotFound
        {
            get { return ResourceManager.GetString("FilesNotFound", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Help
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Help", resourceCulture))); }
        }

        internal static string Import
        {
            get { return ResourceManager.GetString("Import", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ImportResources
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ImportResources", resourceCulture))); }
        }

        internal static string InvalidValue
        {
            get { return ResourceManager.GetString("InvalidValue", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Load
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Load", resourceCulture))); }
        }

        internal static string LoadResX
        {
            get { return ResourceManager.GetString("LoadResX", resourceCulture); }
        }

        internal static string MSFilesRequired
        {
            get { return ResourceManager.GetString("MSFilesRequired", resourceCulture); }
        }

        internal static string Name
        {
            get { return ResourceManager.GetString("Name", resourceCulture); }
        }

        internal static string NativeValue
        {
            get { return ResourceManager.GetString("NativeValue", resourceCulture); }
        }

        internal static string NoNextGenAsmXml
        {
            get { return ResourceManager.GetString("NoNextGenAsmXml", resourceCulture); }
        }

        internal static string OverwriteIt
        {
            get { return ResourceManager.GetString("OverwriteIt", resourceCulture); }
        }

        internal static string OverwriteTitle
        {
            get { return ResourceManager.GetString("OverwriteTitle", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Redo
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Redo", resourceCulture))); }
        }

        internal static string ResourceEditor
        {
            get { return ResourceManager.GetString("ResourceEditor", resourceCulture); }
        }

        internal static string RestartApplication
        {
            get { return ResourceManager.GetString("RestartApplication", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Save
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Save", resourceCulture))); }
        }

        internal static string SaveChange
        {
            get { return ResourceManager.GetString("SaveChange", resourceCulture); }
        }

        internal static string SaveIt
        {
            get { return ResourceManager.GetString("SaveIt", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Search
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Search", resourceCulture))); }
        }

        internal static string SelectLanguage
        {
            get { return ResourceManager.GetString("SelectLanguage", resourceCulture); }
        }

        internal static string True
        {
            get { return ResourceManager.GetString("True", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Undo
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Undo", resourceCulture))); }
        }

        internal static string XmlException
        {
            get { return ResourceManager.GetString("XmlException", resourceCulture); }
        }
    }
}
