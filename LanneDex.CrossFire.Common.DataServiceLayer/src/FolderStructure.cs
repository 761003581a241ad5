using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Xml;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Folder hierarchy read from CoreObjectLink XML. Core folders are kept apart from the other
    /// objects the folders hold.
    /// </summary>
    [Serializable]
    public sealed class FolderStructure
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="id"></param>
        public FolderStructure(Guid id, ObjectIdentifier specificFolderId = null)
        {
            CurrentPosition = new Position();
            Id = id;
            this.SpecifcFolderId = specificFolderId;

            Folders = new List<Folder>();
            this.CoreFolders = new List<Guid>();
            this.FolderContents = new List<Tuple<string, Guid>>();
        }

        /// <summary>
        /// For when we want to load the structure from a database
        /// </summary>
        /// <param name="id"></param>
        /// <param name="xml"></param>
        public FolderStructure(Guid id, string xml, ObjectIdentifier specificFolderId = null)
        {
            // Empty XML is rejected. Use the other constructor for a new, empty structure.
            if (string.IsNullOrEmpty(xml)) throw new ArgumentNullException("xml");

            this.CurrentPosition = new Position();
            this.SpecifcFolderId = specificFolderId;

            Id = id;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            // The root element must be CoreObjectLink. Each ParentFolder child becomes one
            // top-level Folder.
            XmlNode node = doc.SelectSingleNode("CoreObjectLink");

            this.Folders = node.SelectNodes("ParentFolder")
                .OfType<XmlNode>()
                .Select(parent => new Folder(parent))
                .ToList();

            // Contents is recursive, so items nested at any depth are gathered here. Tuples
            // compare by value, so Distinct keeps one entry per type and GUID pair.
            List<Tuple<string, Guid>> tuples = new List<Tuple<string, Guid>>();
            foreach (Folder folder in this.Folders)
            {
                tuples.AddRange(folder.Contents);
            }
            tuples = tuples.Distinct().ToList();

            this.CoreFolders = new List<Guid>();
            this.FolderContents = new List<Tuple<string, Guid>>();

            // Entries typed as CoreFolder go to CoreFolders. Everything else goes to
            // FolderContents.
            foreach (Tuple<string, Guid> tuple in tuples)
            {
                if (tuple.Item1 == typeof(CoreFolder).FullName)
                {
                    CoreFolders.Add(tuple.Item2);
                }
                else
                {
                    this.FolderContents.Add(tuple);
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The Id to identify this folder structure
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>
        /// The top level Core folders of the structure
        /// </summary>
        public List<Guid> CoreFolders { get; private set; }

        /// <summary>
        /// The current position in the structure for use in a loading routine
        /// </summary>
        public Position CurrentPosition { get; private set; }

        /// <summary>
        /// The parent folders of the structure
        /// </summary>
        public List<Folder> Folders { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Return a folder object matching the id given, null if no folder is found
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Folder GetFolderById(Guid id)
        {
            return GetFolderById(id, this.Folders);
        }

        /// <summary>
        /// Get the distinct contents of the sub folders of the given folder
        /// </summary>
        /// <returns></returns>
        public List<Tuple<string, Guid>> GetSubFolderContents(FolderStructure.Folder folder)
        {
            // Gathers the distinct recursive contents of every sub folder. The given folder's own
            // entry is not included.
            List<Tuple<string, Guid>> tuples = new List<Tuple<string, Guid>>();
            foreach (FolderStructure.Folder subFolder in folder.SubFolders)
            {
                if (subFolder.Contents.Any())
                    tuples.AddRange(subFolder.Contents);
            }
            tuples = tuples.Distinct().ToList();

            // The caller receives a new list and can change it without affecting the structure.
            List<Tuple<string, Guid>> _subTuples = new List<Tuple<string, Guid>>();

            foreach (Tuple<string, Guid> tuple in tuples)
            {
                _subTuples.Add(tuple);
            }
            return _subTuples;
        }

        /// <summary>
        /// Search the given folders and their sub folders recursively for a folder matching the id
        /// </summary>
        private static Folder GetFolderById(Guid id, List<Folder> folders)
        {
            // Guards against SubFolders being null, which can happen when a caller sets it so.
            if (folders == null) return null;

            foreach (Folder folder in folders)
            {
                if (folder.Guid == id)
                {
                    return folder;
                }

                // Searches depth first, so the first match in document order wins.
                Folder found = GetFolderById(id, folder.SubFolders);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        #endregion

        /// <summary>
        /// All of the data with in this folder structure not including Core* objects or sub folders
        /// </summary>
        [XmlIgnore]
        public List<Tuple<string, Guid>> FolderContents { get; private set; }

        public ObjectIdentifier SpecifcFolderId { get; private set; }

        #region Static fields

        private static readonly object _mutex = new object();

        private static XmlSerializer _serializer;

        private static XmlSerializer Serializer
        {
            get
            {
                // Double-checked lock, so the serializer is built only once even when threads
                // race.
                if (_serializer == null)
                {
                    lock (_mutex)
                    {
                        if (_serializer == null)
                        {
                            _serializer = new XmlSerializer(typeof(FolderStructure));
                        }
                    }
                }
                return _serializer;
            }
        }

        /// <summary>
        /// Helpful deserialize method! none of us want to remember the rest
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static FolderStructure FromXml(string xml)
        {
            // Returns null for empty input or for any deserialization failure. The failure is
            // traced, not thrown.
            if (string.IsNullOrEmpty(xml)) return null;

            FolderStructure structure = null;

            try
            {
                using (System.IO.StringReader reader = new System.IO.StringReader(xml))
                {
                    structure = Serializer.Deserialize(reader) as FolderStructure;
                }
                return structure;
            }
            catch (Exception e)
            {
                Trace.TraceError(e.GetType() + " " + e.Message + " " + e.StackTrace);
                return null;
            }
        }

        #endregion


        #region Internal types

        /// <summary>
        /// A folder type - this is a Core folder or can be any other object - Specifc folders have a reference to the parent folder
        /// </summary>
        [Serializable]
        public sealed class Folder
        {
            public Folder(string type, Guid id)
            {
                this.Type = type;
                this.Guid = id;
                this.SubFolders = new List<Folder>();
            }

            public Folder(XmlNode root) : this(root, false) { }

            public Folder(XmlNode root, bool isSubFolder)
            {
                if (root == null) throw new ArgumentNullException("root");

                if (!isSubFolder)
                {
                    //only parent folders have parent types their sub folders never should have any
                    this.Type = root.SelectSingleNode("ParentType")?.InnerText;
                    // A missing ParentGuid element gives Guid.Empty. Text that is not a GUID makes
                    // the Guid constructor throw.
                    this.Guid = new Guid(root.SelectSingleNode("ParentGuid")?.InnerText ?? Guid.Empty.ToString());

                    this.SubFolders = root.SelectNodes("SubFolder").Cast<XmlNode>().Select(n => new Folder(n, true)).ToList();

                    // A parent with no ParentType that has sub folders is treated as a Core
                    // folder.
                    if (this.Type == null && this.SubFolders.Any())
                    {
                        this.Type = typeof(CoreFolder).FullName;
                    }
                }
                else
                {
                    // Sub folders read their Target elements, never the Parent ones.
                    this.Type = root.SelectSingleNode("TargetType")?.InnerText;
                    this.Guid = new Guid(root.SelectSingleNode("TargetGuid")?.InnerText ?? Guid.Empty.ToString());

                    this.SubFolders = root.SelectNodes("SubFolder").Cast<XmlNode>().Select(n => new Folder(n, true)).ToList();

                    if (this.Type == null && this.SubFolders.Any())
                    {
                        this.Type = typeof(CoreFolder).FullName;
                    }
                }
            }

            public string Type { get; set; }
            public Guid Guid { get; set; }
            public List<Folder> SubFolders { get; set; }

            /// <summary>
            /// Find all of the objects contained within this folder recursively so sub folders contents are included as well.
            /// </summary>
            [XmlIgnore]
            public List<Tuple<string, Guid>> Contents
            {
                get
                {
                    // Each folder lists itself first, then all of its descendants, without
                    // duplicates.
                    List<Tuple<string, Guid>> contents = new List<Tuple<string, Guid>>()
                    {
                        new Tuple<string, Guid>(Type, Guid)
                    };

                    foreach (Folder subFolder in SubFolders)
                    {
                        contents.AddRange(subFolder.Contents);
                    }

                    return contents.Distinct().ToList();
                }
            }
        }

        public sealed class Position
        {
            /// <summary>
            /// A new position starts at index 0, outside the contents.
            /// </summary>
            public Position()
            {
                this.IsContent = false;
                Index = 0;
            }

            public Position(bool isContent, int index)
            {
                this.IsContent = isContent;
                this.Index = index;
            }

            public bool IsContent { get; set; }
            public int Index { get; set; }
        }

        public sealed class Result
        {
            public Result()
            {
            }

            public Result(List<CoreDSO> dataObjects, bool complete)
            {
                this.DataObjects = dataObjects;
                this.Complete = complete;
            }

            public List<CoreDSO> DataObjects { get; set; }
            public bool Complete { get; set; }
        }
        #endregion

    }




}
