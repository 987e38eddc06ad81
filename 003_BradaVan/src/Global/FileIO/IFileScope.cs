/*
 * Declares a scope bound to one directory that gives files by name, file listings with an optional
 * pattern, and nested child scopes.
 */
using System.Collections.Generic;
using System.IO;

namespace BradaVan.Global.FileIO
{
    public interface IFileScope
    {
        DirectoryInfo Directory { get; }
        FileScope GetChildScope(string name);
        FileInfo GetFile(string name);
        IEnumerable<FileInfo> GetFiles();
        IEnumerable<FileInfo> GetFiles(string pattern);
    }
}
