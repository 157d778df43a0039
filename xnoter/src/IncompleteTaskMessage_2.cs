using System.Windows.Forms;

namespace xnoter
{
    /// <summary>
    /// IncompleteTaskMessage for a hidden Main: placed on the screen with its own taskbar button
    /// and on top, since there is no visible parent.
    /// </summary>
    public class IncompleteTaskMessage_2 : IncompleteTaskMessage
    {
        public IncompleteTaskMessage_2()
        {
            this.Name = "IncompleteTaskMessage_2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = true;
            this.TopMost = true;
        }
    }
}
