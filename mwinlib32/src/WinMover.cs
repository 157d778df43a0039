using System;
using System.Drawing;
using System.Windows.Forms;

namespace mwinlib32
{
    /// <summary>
    /// Moves a borderless window with the mouse. The calls keep the Win32 shape
    /// (ReleaseCapture, then SendMessage with WM_SYSCOMMAND and SC_MOVE | HTCAPTION), and the move
    /// itself is done in managed code: the window follows the mouse while the left button is held.
    /// </summary>
    public static class WinMover
    {
        const int WM_SYSCOMMAND = 0x112;
        const int SC_MOVE = 0xf010;

        public static bool ReleaseCapture()
        {
            return true;
        }

        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            Control control = Control.FromHandle(hWnd);
            if (msg != WM_SYSCOMMAND || (wParam & 0xfff0) != SC_MOVE || control == null)
            {
                return IntPtr.Zero;
            }

            Form form = control.FindForm() ?? control as Form;
            Point start = Cursor.Position;
            Point origin = form.Location;
            while ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left && !form.IsDisposed)
            {
                Point now = Cursor.Position;
                form.Location = new Point(origin.X + now.X - start.X, origin.Y + now.Y - start.Y);
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }

            return IntPtr.Zero;
        }
    }
}
