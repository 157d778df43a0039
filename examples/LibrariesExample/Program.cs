// Shows the library calls that the program itself never makes: the counters of wflib120.Filer
// and the desktop shortcut of App.Helper.Shortcuts. Shortcuts joins its paths with '\', so on
// Mono this runs with MONO_IOMAP=all.
using System;
using System.IO;
using System.Reflection;
using App.Helper;
using wflib120;

namespace LibrariesExample
{
    static class Program
    {
        static void Main()
        {
            // A folder with two text files and one subfolder.
            string folder = Path.Combine(Path.GetTempPath(), "LibrariesExample");
            Filer.CreateFolder(Path.Combine(folder, "sub"));
            Filer.WriteText(Path.Combine(folder, "a.txt"), "one\ntwo\nthree");
            Filer.WriteText(Path.Combine(folder, "b.txt"), "four");

            Console.WriteLine("Lines in a.txt:    " + Filer.CountLines(Path.Combine(folder, "a.txt")));
            Console.WriteLine("Files:             " + Filer.CountFiles(folder));
            Console.WriteLine("Subfolders:        " + Filer.CountSubfolders(folder));
            Console.WriteLine("Files and folders: " + Filer.CountFilesAndFolders(folder));

            // The shortcut is saved as Desktop\LibrariesExample.lnk, then removed again.
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string link = desktop + "\\LibrariesExample.lnk";
            string exe = Assembly.GetEntryAssembly().Location;
            Filer.CreateFolder(desktop);
            Shortcuts.CreateDesktopShortcut("LibrariesExample", "", Path.GetDirectoryName(exe), exe, "Libraries example");
            Console.WriteLine("Desktop shortcut:  " + (File.Exists(link) ? "created at " + link : "not created"));
            Shortcuts.RemoveDesktopShortcut("LibrariesExample");
            Console.WriteLine("After removal:     " + (File.Exists(link) ? "still there" : "removed"));

            Directory.Delete(folder, true);
        }
    }
}
