using System.ComponentModel;
using System.IO;
using System.Linq;
//
// wflib WorkFlowLibrary
//
namespace wflib120
{
    /// <summary>
    /// Not thread-safe: the counters and the text are static fields shared by all callers.
    /// </summary>
    public static class Filer
    {
        /// <summary>
        /// Shared across calls. A failed read sets it back to null, so ReadText returns null for
        /// that file, never the text of an earlier one.
        /// </summary>
        static string text;
        static int lineCount;

        static int fileCount;
        static int subfolderCount;
        static int filesAndFoldersCount;

        #region Save text to a text file

        [Description("Write text to file and save to path")]
        public static bool WriteText(string path, string text)
        {
            try
            {
                // FileMode.Create truncates an existing file. WriteLine adds a line break after
                // the text, so the file ends with a newline. The writer is closed even when the
                // write fails.
                FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write);
                using (StreamWriter streamWriter = new StreamWriter(fileStream))
                {
                    streamWriter.WriteLine(text);
                }
                return true;
            }
            catch
            {
                // A file that cannot be created or written is reported to the caller.
                return false;
            }
        }

        #endregion
        #region Append text to a text file

        [Description("Append text to an existing file")]
        public static void WriteAppendText(string path, string text)
        {
            try
            {
                // True appends, and the file is created if it is missing. Each call adds the text
                // plus a line break.
                StreamWriter sw = new StreamWriter(path, true);
                sw.WriteLine(text);
                sw.Close();
                sw.Dispose();
            }
            catch
            { }
        }

        #endregion
        #region Read text from a text file

        [Description("Read a file and extract its text")]
        public static string ReadText(string path)
        {
            try
            {
                text = File.ReadAllText(path);
            }
            catch
            {
                text = null;
            }

            return text;
        }

        #endregion
        #region Create a folder if it does not exists

        [Description("Create a folder with a specific name")]
        public static void CreateFolder(string folder)
        {
            try
            {
                // CreateDirectory also builds any missing parent folders.
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
            }
            catch
            { }
        }

        #endregion

        #region Count lines

        [Description("Count all lines a file contains")]
        public static string CountLines(string path)
        {
            try
            {
                // A missing or unreadable file counts as 0, as does a file with no text.
                lineCount = File.ReadAllLines(path).Count();

            }
            catch
            {
                lineCount = 0;
            }

            return lineCount.ToString();
        }

        #endregion
        #region Count files

        [Description("Count all files in a folder")]
        public static string CountFiles(string folder)
        {
            try
            {
                fileCount = Directory.GetFiles(folder).Count();
            }
            catch
            {
                fileCount = 0;
            }
            return fileCount.ToString();
        }

        #endregion
        #region Count subfolders

        [Description("Count subfolders in a folder")]
        public static string CountSubfolders(string folder)
        {
            try
            {
                subfolderCount = Directory.GetDirectories(folder).Count();
            }
            catch
            {
                subfolderCount = 0;
            }
            return subfolderCount.ToString();
        }

        #endregion
        #region Count subfolders and files

        [Description("Count files and subfolders in a folder")]
        public static string CountFilesAndFolders(string folder)
        {
            try
            {
                // The files and the subfolders are listed in two separate calls, so a change made
                // between them can make the sum mix two states of the folder.
                filesAndFoldersCount = Directory.GetFiles(folder).Count() + Directory.GetDirectories(folder).Count();
            }
            catch
            {
                filesAndFoldersCount = 0;
            }
            return filesAndFoldersCount.ToString();
        }

        #endregion
    }
}
