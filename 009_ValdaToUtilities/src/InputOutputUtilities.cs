/*
 * Thin wrappers over System.IO that check for a directory, create one along with any missing
 * parents, and delete a file, passing errors through unchanged.
 */
using System.IO;

namespace ValdaTo.Utilities
{
    /// <summary>
    /// Plain file-system calls.
    /// </summary>
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public static void DeleteFile(string path)
        {
            File.Delete(path);
        }
    }
}
