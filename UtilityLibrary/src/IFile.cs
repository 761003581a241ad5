/*
 * Contract for a disposable, line-based file. The contents are held as a list of strings next to
 * the file's FileInfo. The file can be loaded from disk or from a list, saved back, have its
 * errors saved separately, and be searched as text, XPath or regex, which gives SearchResult
 * entries.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace UtilityLibrary
{
    public interface IFile : IDisposable
    {
        IList<string> FileContents { get; set; }

        FileInfo FullName { get; set; }

        void LoadFile();

        void LoadFile(string fileName);

        void LoadFile(IList<string> content);

        void LoadCleanedFile(string fileName);

        void SaveFile(string fileName);

        void SaveFile(string fileName, IList<string> contents);

        void SaveFileErrors(string fileName);

        IList<SearchResult> Find(string searchPattern, SearchCriteriaTypes sct);
    }
}
