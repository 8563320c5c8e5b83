using System.IO;

namespace ValdaTo.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// Makes the name fit to stand as a path under the data folder: each character that a path
        /// can't hold becomes '_', and subfolders stay (Folder1/Folder2/Filename.ext).
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            foreach (char invalid in Path.GetInvalidPathChars())
            {
                fileName = fileName.Replace(invalid, '_');
            }
            return fileName;
        }
    }
}
