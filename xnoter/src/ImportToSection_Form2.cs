using System.Windows.Forms;

namespace xnoter
{
    /// <summary>
    /// ImportToSection for an import started while Main is hidden (tray or stickies-only mode):
    /// centered on the screen and shown in the taskbar, because there is no visible parent.
    /// </summary>
    public class ImportToSection_Form2 : ImportToSection
    {
        public ImportToSection_Form2(Main.ImportData d, Main m)
            : base(d, m)
        {
            this.Name = "ImportToSection_Form2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = true;
            this.TopMost = true;
        }
    }
}
