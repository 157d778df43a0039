// Stand-in for Windows Script Host's WshShell COM class (IWshRuntimeLibrary), which does not exist
// outside Windows. It is compiled into App, beside the IWshShortcut interface it hands out.
// A shortcut is saved as a small text file at the given path, holding its target, working folder,
// description and icon.
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new Shortcut(pathLink);
        }

        class Shortcut : IWshShortcut
        {
            readonly string path;

            public Shortcut(string path)
            {
                this.path = path;
            }

            public string Description { get; set; }
            public string IconLocation { get; set; }
            public string TargetPath { get; set; }
            public string WorkingDirectory { get; set; }

            public void Save()
            {
                var text = new StringBuilder();
                text.AppendLine("[Shortcut]");
                text.AppendLine("TargetPath=" + TargetPath);
                text.AppendLine("WorkingDirectory=" + WorkingDirectory);
                text.AppendLine("Description=" + Description);
                text.AppendLine("IconLocation=" + IconLocation);
                File.WriteAllText(path, text.ToString());
            }
        }
    }
}
