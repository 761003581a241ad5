/*
 * Turns raw trace logs into cleaned XML files saved to disk, and reloads files that are already
 * cleaned, reporting progress through a TaskProgressContext. For each path, CleanFiles either
 * skips it because its cleaned name is already listed, or loads it as a PreProcessedFile, gets an
 * XML file from it, saves that under the name GetCleanedFileName builds, and disposes it.
 * LoadCleanedFiles passes each path to LoadCleanedFile, which opens only paths that contain the
 * cleaned marker. Failures are recorded in ErrorList under the input path, while an
 * OutOfMemoryException is rethrown with the file name added. Both batch methods stop early on
 * cancellation and close the progress window when they finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UtilityLibrary.GUI;
using System.IO;


namespace UtilityLibrary
{
    public class FileHelper
    {
        public const string CleanedFileName = ".cleaned";

        public const string FileNameExtension = ".xml";

        /// <summary>
        /// Gets the cleaned files.

        /// </summary>
        /// <param name="files">The files.</param>
        /// <returns></returns>

        public static IDictionary<string, IFile> GetCleanedFiles(IList<string> files)
        {
            // Each path becomes a key with a null value. A repeated path makes Dictionary.Add
            // throw ArgumentException.
            IDictionary<string, IFile> cleanedFiles = new Dictionary<string, IFile>();
            foreach (var file in files)
            {
                cleanedFiles.Add(file, null);
            }

            return cleanedFiles;
        }

        /// <summary>
        /// Loads the cleaned files.

        /// </summary>
        /// <param name="files">The files.</param>
        /// <param name="taskProgressContext">The task progress context.</param>
        /// <returns></returns>

        public static IDictionary<string, IFile> LoadCleanedFiles(
            IList<string> files,
            TaskProgressContext taskProgressContext)
        {
            IDictionary<string, IFile> loadedFiles = new Dictionary<string, IFile>();


            var loadStart = DateTime.Now;

            int completedTasks = 0;

            // Progress is reported and cancellation is checked only after a file loads. Paths that
            // give null, such as those without the cleaned marker, add nothing and leave
            // completedTasks below files.Count.
            foreach (var file in files)
            {
                IFile loadedFile = LoadCleanedFile(file);
                if (loadedFile != null)
                {
                    // The key is the loaded file's own full name rather than the input path, so
                    // two inputs that resolve to the same file make Add throw.
                    loadedFiles.Add(loadedFile.FullName.FullName, loadedFile);
                    completedTasks++;

                    taskProgressContext.UpdateProgress(files.Count, completedTasks, completedTasks);
                    if (taskProgressContext.IsCancelled)
                    {
                        break;
                    }
                }
            }

            taskProgressContext.CloseProgressWindow();

            return loadedFiles;
        }

        public static IFile LoadCleanedFile(string fileName)
        {
            IFile sysTraceFile = null;
            try
            {
                var fileNameInfo = new FileInfo(fileName);
                // The marker is searched for in the whole full path, so a directory whose name
                // contains ".cleaned" also qualifies. Any other path returns null without being
                // opened.
                if (fileNameInfo.FullName.IndexOf(CleanedFileName) != -1)
                {
                    sysTraceFile = new SystemTraceLogHandler(fileName);
                    sysTraceFile.LoadCleanedFile(fileName);
                }
            }
            catch (System.OutOfMemoryException out_ex)
            {
                // Rethrown so that low memory ends the whole batch, with the file name added to
                // the message.
                throw new System.OutOfMemoryException(
                    string.Format("{0} could not be loaded: {1}", fileName,
                    out_ex.Message));
            }
            catch (System.Exception ex)
            {
                // Any other failure falls back to a TextFileHandler for the same path, so the
                // caller gets a non-null file and the reason is kept in ErrorList.
                sysTraceFile = new TextFileHandler(fileName);

                ErrorList.Add(fileName,
                    string.Format("{0} could not be loaded: {1}", fileName, ex.Message));
            }

            return sysTraceFile;
        }

        /// <summary>
        /// Cleans the files.

        /// </summary>
        /// <param name="files">The files.</param>
        /// <param name="taskProgressContext">The task progress context.</param>
        /// <returns></returns>

        public static IDictionary<string, IFile> CleanFiles(
            IList<string> files, IList<string> alreadyCleanedFiles,
            TaskProgressContext taskProgressContext)
        {
            IDictionary<string, IFile> cleanedFiles = new Dictionary<string, IFile>();

            var loadStart = DateTime.Now;

            int completedTasks = 0;

            foreach (var file in files)
            {
                var fileName = new FileInfo(file);

                string cleanedFileName = null; 
                
                IFile sysTraceFile = null;
                
                try
                {
                    // A raw file counts as already cleaned when any cleaned path ends with its full
                    // cleaned path, e.g. "C:\log.txt" matches "C:\log.txt.cleaned.xml".
                    var existingCleanedFileName = 
                        from acf in alreadyCleanedFiles
                        where acf.EndsWith(GetCleanedFileName(fileName.FullName), StringComparison.Ordinal)
                        select acf;
                    // Count() runs the query. A match means the cleaned file already exists, so
                    // only its name is returned, and that name is built from the path as it was
                    // passed in.
                    if (existingCleanedFileName != null
                        && existingCleanedFileName.Count() > 0)
                    {
                        cleanedFiles.Add(GetCleanedFileName(file), null);
                    }
                    else if (fileName.FullName.IndexOf(CleanedFileName) == -1)
                    {
                        // The file is loaded before its type is checked, so a read failure goes to
                        // the catch and the file is reported as not cleaned.
                        IPreProcessedFile preProcessedFile = LoadPreProcessedFile(file);
                        if (preProcessedFile.FileType == FileTypes.Xml)
                        {
                            // XML input is saved as it is under the cleaned name, while the three
                            // text-based types below all go through ConvertTextToXml first.
                            sysTraceFile = preProcessedFile.XmlFile;
                            if (sysTraceFile != null)
                            {
                                // The cleaned name is built from the handler's full name, not from
                                // the input path.
                                cleanedFileName = GetCleanedFileName(sysTraceFile.FullName.FullName);
                                sysTraceFile.SaveFile(cleanedFileName);
                            }
                        }
                        else if (preProcessedFile.FileType == FileTypes.Text)
                        {
                            sysTraceFile = preProcessedFile.ConvertTextToXml();
                            if (sysTraceFile != null)
                            {
                                cleanedFileName = GetCleanedFileName(sysTraceFile.FullName.FullName);
                                sysTraceFile.SaveFile(cleanedFileName);
                            }
                        }
                        else if (preProcessedFile.FileType == FileTypes.OptimizedText)
                        {
                            sysTraceFile = preProcessedFile.ConvertTextToXml();
                            if (sysTraceFile != null)
                            {
                                cleanedFileName = GetCleanedFileName(sysTraceFile.FullName.FullName);
                                sysTraceFile.SaveFile(cleanedFileName);
                            }
                        }
                        else if (preProcessedFile.FileType == FileTypes.Hybrid)
                        {
                            sysTraceFile = preProcessedFile.ConvertTextToXml();
                            if (sysTraceFile != null)
                            {
                                cleanedFileName = GetCleanedFileName(sysTraceFile.FullName.FullName);
                                sysTraceFile.SaveFile(cleanedFileName);
                            }
                        }

                        // The in-memory file is disposed once it has been saved, and only its path
                        // is returned, with a null value. A FileTypes value not listed above saves
                        // nothing and adds nothing.
                        if (sysTraceFile != null)
                        {
                            sysTraceFile.Dispose();
                        }
                        if (cleanedFileName != null)
                        {
                            cleanedFiles.Add(cleanedFileName, null);
                        }
                    }

                    // Counted only when the body above finishes without throwing, so a failed file
                    // does not advance progress.
                    completedTasks++;
                    taskProgressContext.UpdateProgress(files.Count, completedTasks, completedTasks);
                    if (taskProgressContext.IsCancelled)
                    {
                        break;
                    }
                }
                catch (System.OutOfMemoryException out_ex)
                {
                    // Rethrown to end the batch. Other exceptions are only recorded, so the loop
                    // moves on to the next file.
                    throw new System.OutOfMemoryException(
                        string.Format("{0} could not be loaded: {1}",
                        file, out_ex.Message));
                }
                catch (System.Exception ex)
                {
                    sysTraceFile = new TextFileHandler(file);
                    
                    ErrorList.Add(file,
                        string.Format("{0} could not be cleaned: {1}", file, ex.Message));
                }
            }

            taskProgressContext.CloseProgressWindow();

            return cleanedFiles;
        }

        private static IPreProcessedFile LoadPreProcessedFile(string fileName)
        {
            // LoadFile is called through the interface before the file is returned, so callers
            // always receive a file that has already been read.
            PreProcessedFile preProcessedFile = new PreProcessedFile(fileName);
            ((IPreProcessedFile)preProcessedFile).LoadFile();
            return preProcessedFile;
        }

        /// <summary>
        /// Gets the name of the cleaned file.

        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        public static string GetCleanedFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            // Appends the marker and the extension only when the marker appears nowhere in the
            // name. For example, C:\logs\run.txt becomes C:\logs\run.txt.cleaned.xml, and a name
            // that already contains the marker comes back unchanged. Null or empty input returns
            // null.
            if (fileName.IndexOf(CleanedFileName) == -1)
            {
                return string.Format("{0}{1}{2}", fileName, CleanedFileName, FileNameExtension);
            }

            return fileName;
        }
    }
}
