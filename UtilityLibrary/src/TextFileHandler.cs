using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace UtilityLibrary
{
    /// <summary>
    /// Loads a file into memory as a list of strings.
    /// </summary>
    public class TextFileHandler : IFile, IDisposable
    {
        #region Public Properties
        /// <summary>
        /// Full directory path and filename of file.
        /// </summary>
        public FileInfo FullName { get; set; }

        /// <summary>
        /// In-memory contents of text file.
        /// </summary>
        public IList<string> FileContents { get; set; }

        /// <summary>
        /// List of errors that have occurred while processing.
        /// </summary>
        public IList<string> Errors { get; set; }
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TextFileHandler(string fileName)
        {
            this.FullName = new FileInfo(fileName);
            this.FileContents = new List<string>();
            this.Errors = new List<string>();
        }

        /// <summary>
        /// Constructor allowing caller to pass the file contents.
        /// </summary>
        public TextFileHandler(string fileName, IList<string> fileContents)
        {
            this.FullName = new FileInfo(fileName);
            this.FileContents = fileContents;
            this.Errors = new List<string>();
        }

        /// <summary>
        /// Loads the file content into memory and stores it in a List of strings.
        /// </summary>
        public void LoadFile()
        {
            this.Errors.Clear();
            // Errors are cleared here, before loading, so only failures from this load remain
            // afterwards; lines already in FileContents are kept, and new lines are appended after
            // them.
            this.LoadFile(this.FullName.FullName);
        }

        /// <summary>
        /// Saves an in-memory list of strings to a file.
        /// </summary>
        /// <param name="fileName">The file to be created with the contents of this file.</param>
        public virtual void SaveFile(string fileName)
        {
            this.SaveFile(fileName, this.FileContents);
        }

        /// <summary>
        /// Saves a list of strings to a new file.
        /// </summary>
        /// <param name="fileName">The file to be created with the contents of the other list.</param>
        /// <param name="contents">List of strings to save into the specified file.</param>
        public virtual void SaveFile(string fileName, IList<string> contents)
        {
            StreamWriter streamWriter = null;
            try
            {
                // FileMode.CreateNew throws if the file already exists, so this method never
                // overwrites; that failure is recorded in Errors rather than thrown.
                streamWriter = new StreamWriter(new FileStream(fileName, FileMode.CreateNew));
                foreach (string content in contents)
                {
                    streamWriter.WriteLine(content);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing directory or an existing file, is recorded in
                // Errors rather than thrown, so callers must check Errors after saving.
                this.Errors.Add(@"An error occurred while saving the document: " + ex.Message);
            }
            finally
            {
                // The writer is null when the FileStream or StreamWriter constructor threw, so
                // there is nothing to close in that case.
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter = null;
                }
            }
        }

        /// <summary>
        /// Save the in-memory file to the disk.  Save As is not provided.
        /// </summary>
        public virtual void SaveFile()
        {
            StreamWriter streamWriter = null;
            try
            {
                // Create is used here: saving back to the file that was loaded replaces its
                // contents on disk.
                streamWriter = new StreamWriter(new FileStream(this.FullName.FullName, FileMode.Create));
                foreach (string content in this.FileContents)
                {
                    streamWriter.WriteLine(content);
                }
            }
            catch (Exception ex)
            {
                this.Errors.Add(@"An error occurred while saving the document: " + ex.Message);
            }
            finally
            {
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter = null;
                }
            }
        }

        /// <summary>
        /// Loads a text file into memory performing steps to remove invalid content.
        /// </summary>
        /// <param name="fileName">Name of the text file to be loaded.</param>
        public virtual void LoadCleanedFile(string fileName)
        {
            this.LoadFile(fileName);
        }

        /// <summary>
        /// Loads a text file.
        /// </summary>
        /// <param name="fileName">Name of the text file to be loaded.</param>
        public virtual void LoadFile(string fileName)
        {
            StreamReader streamReader = null;
            StringBuilder packet = null;
            try
            {
                // OpenOrCreate creates an empty file when none exists, so loading a missing path
                // succeeds with no lines and writes an empty file to disk.
                streamReader = new StreamReader(new FileStream(fileName, FileMode.OpenOrCreate));
                while (true)
                {
                    string line = streamReader.ReadLine();
                    if (line == null)
                        break;

                    // LoadLine receives the packet from the previous line and returns it, so
                    // subclasses can join several physical lines into one entry.
                    packet = LoadLine(packet, line);
                }
            }
            catch (Exception ex)
            {
                this.Errors.Add(@"An error occurred while loading the document: " + ex.Message);
            }
            finally
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                    streamReader = null;
                }
            }
        }

        /// <summary>
        /// Loads a text file.
        /// </summary>
        public virtual void LoadFile(IList<string> content)
        {
            StringBuilder packet = null;
            foreach (string line in content)
            {
                // Same packet threading as the file overload; reading stops at the end of the
                // list, so a packet still held in a subclass after the last line goes nowhere.
                packet = LoadLine(packet, line);
            }
        }

        /// <summary>
        /// Loads a single line of file content.
        /// </summary>
        public virtual StringBuilder LoadLine(StringBuilder currentLine, string line)
        {
            // The base class stores every line as it is and passes the packet through unchanged.
            this.FileContents.Add(line);
            return currentLine;
        }

        /// <summary>
        /// Finds patterns matching the specified regular expression within the text file.
        /// </summary>
        public virtual IList<SearchResult> Find(string searchPattern, SearchCriteriaTypes sct)
        {
            // Every matching line goes into one SearchResult, and the returned list always holds
            // exactly that one result, even when nothing matched.
            this.Errors.Clear();
            SearchResult searchResult = new SearchResult();
            foreach (string content in this.FileContents)
            {
                if (sct == SearchCriteriaTypes.RegEx)
                {
                    // Singleline only changes what '.' matches, and each entry is a single line,
                    // so the pattern is tested against each entry on its own.
                    if (Regex.IsMatch(content, searchPattern, RegexOptions.Singleline))
                    {
                        searchResult.Result.Add(content);
                    }
                }
                else
                {
                    // IndexOf(string) uses the current culture and is case-sensitive.
                    if (content.IndexOf(searchPattern) != -1)
                    {
                        searchResult.Result.Add(content);
                    }
                }
            }
            return new List<SearchResult>() { searchResult };
        }

        /// <summary>
        /// Save error messages to a disk file.
        /// </summary>
        /// <param name="fileName">The file to be created with the error content.</param>
        public void SaveFileErrors(string fileName)
        {
            // Uses the CreateNew save, so an existing error file is not overwritten, and a failure
            // here is added to Errors.
            this.SaveFile(fileName, this.Errors);
        }
        #region IDisposable Members
        /// <summary>
        /// Releases all unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Only empties the lists; every stream is already closed inside the load and save
            // methods.
            if (this.FileContents != null)
                this.FileContents.Clear();

            if (this.Errors != null)
                this.Errors.Clear();
        }
        #endregion
    }
}
