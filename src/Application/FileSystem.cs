using System;
using System.IO;

namespace Application
{
    /// <summary>
    /// File operations of the library.
    /// </summary>
    public static class FileSystem
    {
        /// <summary>
        /// Characters that a Windows file name can't hold, refused on every system.
        /// </summary>
        private static readonly char[] windows_invalid_chars = { '"', '<', '>', '|', ':', '*', '?', '\\', '/' };

        /// <summary>
        /// Creates an empty file of that name in the current directory (an existing one is
        /// emptied) and returns true; returns false when the name or the file system refuses it.
        /// </summary>
        public static bool CreateFile(string fileName)
        {
            if (fileName.IndexOfAny(windows_invalid_chars) >= 0 || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            try
            {
                File.Create(fileName).Close();
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                return false;
            }
        }
    }
}
