using System.Windows.Forms;

namespace xnoter
{
    /// <summary>
    /// Reminders for a hidden Main (tray or stickies-only mode): same dialog, placed on the screen
    /// with its own taskbar button and on top, since there is no visible parent.
    /// </summary>
    public class Reminders_2 : Reminders
    {
        public Reminders_2(Main m) : base(m)
        {
            this.Name = "Reminders_2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = true;
            this.TopMost = true;
        }
    }
}
